object scrApplyChanges: TscrApplyChanges
  BorderStyle = bsDialog
  Caption = 'Apply Changes'
  ClientWidth = 377
  ClientHeight = 169
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Progress dialog:'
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
    Caption = '&Variable to take the result:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object Install: TRadioButton
    Left = 8
    Top = 100
    Width = 120
    Height = 17
    Caption = '&Install'
    TabOrder = 2
  end
  object Uninstall: TRadioButton
    Left = 136
    Top = 100
    Width = 120
    Height = 17
    Caption = '&Uninstall'
    TabOrder = 3
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 136
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 4
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 136
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 5
  end
end
