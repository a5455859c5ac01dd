object miaExtract: TmiaExtract
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'miaExtract'
  ClientWidth = 353
  ClientHeight = 125
  Position = poScreenCenter
  OnShow = FormShow
  object Image1: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Download: TRadioButton
    Left = 8
    Top = 24
    Width = 337
    Height = 17
    Caption = 'Download'
  end
  object Extract: TRadioButton
    Left = 8
    Top = 46
    Width = 337
    Height = 17
    Caption = 'Extract'
  end
  object Label4: TLabel
    Left = 8
    Top = 68
    Caption = 'Label4:'
  end
  object Image2: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 92
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 92
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
