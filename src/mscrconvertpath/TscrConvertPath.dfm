object scrConvertPath: TscrConvertPath
  BorderStyle = bsDialog
  Caption = 'Convert Path'
  ClientWidth = 377
  ClientHeight = 145
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Variable holding the path:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 56
    Caption = 'Convert to:'
  end
  object ShortPath: TRadioButton
    Left = 8
    Top = 76
    Width = 160
    Height = 17
    Caption = '&Short path (8.3 names)'
    TabOrder = 1
  end
  object LongPath: TRadioButton
    Left = 176
    Top = 76
    Width = 160
    Height = 17
    Caption = '&Long path'
    TabOrder = 2
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 112
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 3
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 112
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 4
  end
end
