object AddDialog: TAddDialog
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'AddDialog'
  ClientWidth = 353
  ClientHeight = 165
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Auto: TRadioButton
    Left = 8
    Top = 24
    Width = 337
    Height = 17
    Caption = 'Auto'
    OnClick = AutoClick
  end
  object Manual: TRadioButton
    Left = 8
    Top = 46
    Width = 337
    Height = 17
    Caption = 'Manual'
  end
  object SingleDialog: TEdit
    Left = 8
    Top = 68
    Width = 337
    Height = 21
  end
  object Themes: TComboBox
    Left = 8
    Top = 96
    Width = 337
    Height = 21
  end
  object OK: TBitBtn
    Left = 113
    Top = 132
    Width = 75
    Height = 25
    Kind = bkOK
    OnClick = OKClick
  end
  object BitBtn2: TBitBtn
    Left = 193
    Top = 132
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object BrowseSingleDialog: TButton
    Left = 273
    Top = 132
    Width = 75
    Height = 25
    Caption = 'Browse Single Dialog'
    OnClick = BrowseSingleDialogClick
  end
  object OpenDialog: TOpenDialog
  end
end
