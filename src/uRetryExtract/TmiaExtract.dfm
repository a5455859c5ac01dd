object miaExtract: TmiaExtract
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Extraction Failed'
  ClientWidth = 377
  ClientHeight = 177
  Position = poScreenCenter
  OnShow = FormShow
  object Image1: TImage
    Left = 8
    Top = 8
    Width = 32
    Height = 32
  end
  object Label1: TLabel
    Left = 48
    Top = 8
    Width = 321
    Height = 33
    WordWrap = True
  end
  object Download: TRadioButton
    Left = 48
    Top = 48
    Width = 321
    Height = 17
    Checked = True
  end
  object Extract: TRadioButton
    Left = 48
    Top = 72
    Width = 321
    Height = 17
  end
  object Image2: TImage
    Left = 8
    Top = 100
    Width = 32
    Height = 32
  end
  object Label4: TLabel
    Left = 48
    Top = 104
    Width = 321
    Height = 25
    WordWrap = True
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 144
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 144
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
