object _F: T_F
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_F'
  ClientWidth = 353
  ClientHeight = 313
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Operation: TComboBox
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
  object Key: TEdit
    Left = 8
    Top = 68
    Width = 337
    Height = 21
  end
  object Label3: TLabel
    Left = 8
    Top = 96
    Caption = 'Label3:'
  end
  object Value: TEdit
    Left = 8
    Top = 112
    Width = 337
    Height = 21
  end
  object Label4: TLabel
    Left = 8
    Top = 140
    Caption = 'Label4:'
  end
  object Root: TComboBox
    Left = 8
    Top = 156
    Width = 337
    Height = 21
  end
  object Label5: TLabel
    Left = 8
    Top = 184
    Caption = 'Label5:'
  end
  object Data: TEdit
    Left = 8
    Top = 200
    Width = 337
    Height = 21
  end
  object asString: TRadioButton
    Left = 8
    Top = 228
    Width = 337
    Height = 17
    Caption = 'as String'
  end
  object asInteger: TRadioButton
    Left = 8
    Top = 250
    Width = 337
    Height = 17
    Caption = 'as Integer'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 280
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 280
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
