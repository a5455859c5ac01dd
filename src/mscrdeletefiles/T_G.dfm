object _G: T_G
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_G'
  ClientWidth = 353
  ClientHeight = 181
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Folder: TEdit
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object Installing: TCheckBox
    Left = 8
    Top = 52
    Width = 337
    Height = 17
    Caption = 'Installing'
  end
  object Uninstalling: TCheckBox
    Left = 8
    Top = 74
    Width = 337
    Height = 17
    Caption = 'Uninstalling'
  end
  object Label2: TLabel
    Left = 8
    Top = 96
    Caption = 'Label2:'
  end
  object Files: TEdit
    Left = 8
    Top = 112
    Width = 337
    Height = 21
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 148
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 148
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
