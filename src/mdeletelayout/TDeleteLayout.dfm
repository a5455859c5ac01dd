object DeleteLayout: TDeleteLayout
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Delete Layout'
  ClientWidth = 249
  ClientHeight = 201
  Position = poScreenCenter
  OnShow = FormShow
  object Layout: TListBox
    Left = 8
    Top = 8
    Width = 233
    Height = 153
  end
  object BitBtn1: TBitBtn
    Left = 85
    Top = 168
    Width = 75
    Height = 25
    Kind = bkNo
    Caption = '&Delete'
  end
  object BitBtn2: TBitBtn
    Left = 166
    Top = 168
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
