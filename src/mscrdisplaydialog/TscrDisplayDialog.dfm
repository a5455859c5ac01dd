object scrDisplayDialog: TscrDisplayDialog
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Display Dialog'
  ClientWidth = 353
  ClientHeight = 295
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Dialog: TComboBox
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = 'Label2:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 68
    Width = 337
    Height = 21
  end
  object Modal: TCheckBox
    Left = 8
    Top = 96
    Width = 337
    Height = 17
    Caption = 'Modal'
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 118
    Width = 337
    Height = 41
  end
  object Label3: TLabel
    Left = 8
    Top = 166
    Caption = 'Label3:'
  end
  object IfVariable: TComboBox
    Left = 8
    Top = 182
    Width = 337
    Height = 21
  end
  object vTrue: TRadioButton
    Left = 8
    Top = 210
    Width = 337
    Height = 17
    Caption = 'v True'
  end
  object vFalse: TRadioButton
    Left = 8
    Top = 232
    Width = 337
    Height = 17
    Caption = 'v False'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 262
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 262
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
