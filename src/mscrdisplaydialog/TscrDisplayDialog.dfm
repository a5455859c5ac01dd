object scrDisplayDialog: TscrDisplayDialog
  BorderStyle = bsDialog
  Caption = 'Display Dialog'
  ClientWidth = 377
  ClientHeight = 261
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Dialog:'
  end
  object Dialog: TComboBox
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = '&Variable to take the button clicked:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object Modal: TCheckBox
    Left = 8
    Top = 96
    Width = 361
    Height = 17
    Caption = '&Modal (wait until the dialog is closed)'
    TabOrder = 2
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 120
    Width = 361
    Height = 97
    Caption = 'Show only if'
    TabOrder = 3
    object Label3: TLabel
      Left = 8
      Top = 20
      Caption = 'Var&iable (leave empty to always show):'
    end
    object IfVariable: TComboBox
      Left = 8
      Top = 36
      Width = 345
      Height = 21
      TabOrder = 0
    end
    object vTrue: TRadioButton
      Left = 8
      Top = 68
      Width = 100
      Height = 17
      Caption = 'is &TRUE'
      TabOrder = 1
    end
    object vFalse: TRadioButton
      Left = 120
      Top = 68
      Width = 100
      Height = 17
      Caption = 'is &FALSE'
      TabOrder = 2
    end
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 228
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 4
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 228
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 5
  end
end
