object ScrGetFolderLocation: TscrGetFolderLocation
  BorderStyle = bsDialog
  Caption = 'Get Folder Location'
  ClientWidth = 377
  ClientHeight = 165
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Variable to take the folder:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = '&Folder:'
  end
  object Folder: TComboBox
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    Style = csDropDownList
    DropDownCount = 16
    Items.Strings = (
      'Application Data'
      'Local Application Data'
      'My Documents'
      'My Music'
      'My Pictures'
      'Favorites'
      'Fonts'
      'History'
      'Cookies'
      'Internet Cache'
      'Recent Documents'
      'Send To'
      'Templates'
      'Start Menu'
      'Programs (Start Menu)'
      'Startup (Start Menu)'
      'Administrative Tools'
      'Desktop'
      'Network Places'
      'Printers'
      'Program Files'
      'Common Files'
      'Temporary Files'
      'System'
      'Common Application Data'
      'Windows')
    TabOrder = 1
  end
  object AllUsers: TCheckBox
    Left = 8
    Top = 100
    Width = 361
    Height = 17
    Caption = '&Common folder (for all users)'
    TabOrder = 2
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 132
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 3
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 132
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 4
  end
end
