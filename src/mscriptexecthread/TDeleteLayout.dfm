object DeleteLayout: TDeleteLayout
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'DeleteLayout'
  ClientWidth = 353
  ClientHeight = 177
  Position = poScreenCenter
  OnShow = FormShow
  object Layout: TListBox
    Left = 8
    Top = 8
    Width = 337
    Height = 121
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 144
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 144
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
