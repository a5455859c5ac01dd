object scrConvertPath: TscrConvertPath
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Convert Path'
  ClientWidth = 353
  ClientHeight = 153
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Variable: TComboBox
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
  object ShortPath: TRadioButton
    Left = 8
    Top = 68
    Width = 337
    Height = 17
    Caption = 'Short Path'
  end
  object LongPath: TRadioButton
    Left = 8
    Top = 90
    Width = 337
    Height = 17
    Caption = 'Long Path'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 120
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 120
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
