object AddDialog: TAddDialog
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Add Dialogs to Project'
  ClientWidth = 400
  ClientHeight = 170
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Copy dialogs into the project folder:'
  end
  object Auto: TRadioButton
    Left = 8
    Top = 32
    Width = 196
    Height = 17
    Caption = 'Every dialog of the theme'
    Checked = True
    OnClick = AutoClick
  end
  object Themes: TComboBox
    Left = 212
    Top = 30
    Width = 180
    Height = 21
    Style = csDropDownList
  end
  object Manual: TRadioButton
    Left = 8
    Top = 68
    Width = 300
    Height = 17
    Caption = 'One dialog file:'
    OnClick = AutoClick
  end
  object SingleDialog: TEdit
    Left = 26
    Top = 90
    Width = 286
    Height = 21
  end
  object BrowseSingleDialog: TButton
    Left = 318
    Top = 88
    Width = 75
    Height = 25
    Caption = 'Browse...'
    OnClick = BrowseSingleDialogClick
  end
  object OK: TBitBtn
    Left = 237
    Top = 136
    Width = 75
    Height = 25
    Kind = bkOK
    OnClick = OKClick
  end
  object BitBtn2: TBitBtn
    Left = 318
    Top = 136
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object OpenDialog: TOpenDialog
    DefaultExt = 'dfm'
    Filter = 'Dialog layouts (*.dfm)|*.dfm'
    Options = [ofHideReadOnly, ofFileMustExist, ofEnableSizing]
    Title = 'Choose a Dialog'
  end
end
