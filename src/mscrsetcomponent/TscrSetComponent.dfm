object scrSetComponent: TscrSetComponent
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Set Component'
  ClientWidth = 353
  ClientHeight = 115
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object ComponentName: TEdit
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object Selection: TCheckBox
    Left = 8
    Top = 52
    Width = 337
    Height = 17
    Caption = 'Selection'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 82
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 82
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
