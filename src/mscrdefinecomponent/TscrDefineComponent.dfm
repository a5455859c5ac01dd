object scrDefineComponent: TscrDefineComponent
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Define Component'
  ClientWidth = 353
  ClientHeight = 219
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
  object Label2: TLabel
    Left = 8
    Top = 74
    Caption = 'Label2:'
  end
  object Description: TMemo
    Left = 8
    Top = 90
    Width = 337
    Height = 81
    ScrollBars = ssVertical
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 186
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 186
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
