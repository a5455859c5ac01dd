object scrGoToLabel: TscrGoToLabel
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Go To Label'
  ClientWidth = 353
  ClientHeight = 93
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object gLabel: TEdit
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 60
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 60
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
