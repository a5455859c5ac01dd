object PlugIns: TPlugIns
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'PlugIns'
  ClientWidth = 353
  ClientHeight = 225
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object PlugIns: TListBox
    Left = 8
    Top = 24
    Width = 337
    Height = 121
  end
  object Label2: TLabel
    Left = 8
    Top = 152
    Caption = 'Label2:'
  end
  object Label3: TLabel
    Left = 8
    Top = 168
    Caption = 'Label3:'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 192
    Width = 75
    Height = 25
    Kind = bkOK
    OnClick = BitBtn1Click
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 192
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
