object scrReadText: TscrReadText
  BorderStyle = bsDialog
  Caption = 'Read from Text File'
  ClientWidth = 377
  ClientHeight = 185
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Text file:'
  end
  object Text: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = '&Variable to take the line read:'
  end
  object Value: TComboBox
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object Label5: TLabel
    Left = 8
    Top = 96
    Caption = 'Variable to take the &end-of-file state (optional):'
  end
  object Variable: TComboBox
    Left = 8
    Top = 112
    Width = 361
    Height = 21
    TabOrder = 2
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 152
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 3
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 152
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 4
  end
end
