object AddDialog: TAddDialog
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Add Dialogs to Project'
  ClientWidth = 377
  ClientHeight = 177
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object Label1: TLabel
    Left = 12
    Top = 10
    Caption = 'Copy dialogs into the project folder and add them to the project:'
  end
  object Auto: TRadioButton
    Left = 12
    Top = 36
    Width = 353
    Height = 17
    Caption = 'All dialogs of the &theme:'
    Checked = True
    OnClick = AutoClick
  end
  object Themes: TComboBox
    Left = 32
    Top = 58
    Width = 333
    Height = 21
    Style = csDropDownList
  end
  object Manual: TRadioButton
    Left = 12
    Top = 90
    Width = 353
    Height = 17
    Caption = '&One dialog file:'
    OnClick = AutoClick
  end
  object SingleDialog: TEdit
    Left = 32
    Top = 112
    Width = 301
    Height = 21
  end
  object BrowseSingleDialog: TButton
    Left = 339
    Top = 111
    Width = 26
    Height = 23
    Caption = '...'
    OnClick = BrowseSingleDialogClick
  end
  object OK: TBitBtn
    Left = 209
    Top = 144
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    OnClick = OKClick
  end
  object BitBtn2: TBitBtn
    Left = 290
    Top = 144
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object OpenDialog: TOpenDialog
    Filter = 'Dialog layouts (*.dfm)|*.dfm|All files (*.*)|*.*'
    Options = [ofHideReadOnly, ofFileMustExist, ofEnableSizing]
    Title = 'Choose a Dialog'
  end
end
