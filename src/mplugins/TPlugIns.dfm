object PlugInsForm: TPlugIns
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Plug-Ins'
  ClientWidth = 353
  ClientHeight = 241
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Installed plug-ins:'
    FocusControl = PlugIns
  end
  object PlugIns: TListBox
    Left = 8
    Top = 24
    Width = 337
    Height = 137
  end
  object Label2: TLabel
    Left = 8
    Top = 168
    Caption = 'Plug-in actions are listed after the separator in the Actions list.'
  end
  object Label3: TLabel
    Left = 8
    Top = 184
    Caption = 'Select a plug-in and click About to see who made it.'
  end
  object BitBtn1: TBitBtn
    Left = 190
    Top = 208
    Width = 75
    Height = 25
    Caption = '&About...'
    OnClick = BitBtn1Click
  end
  object BitBtn2: TBitBtn
    Left = 270
    Top = 208
    Width = 75
    Height = 25
    Caption = 'Close'
    Kind = bkOK
  end
end
