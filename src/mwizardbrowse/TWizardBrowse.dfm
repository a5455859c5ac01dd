object WizardBrowse: TWizardBrowse
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Choose the Shortcut''s Target'
  ClientWidth = 520
  ClientHeight = 340
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object FilesFeatures: TComboBoxEx
    Left = 8
    Top = 8
    Width = 364
    Height = 21
    Images = FeatureImages
    OnChange = FilesFeaturesChange
  end
  object Folders: TTreeView
    Left = 8
    Top = 40
    Width = 180
    Height = 256
    ReadOnly = True
    Items.Strings = (
      'Target Computer'
      ' Program Files'
      '  Common Files'
      '  Application Folder'
      ' Windows'
      '  System')
    OnChange = FoldersChange
  end
  object Files: TListView
    Left = 196
    Top = 40
    Width = 316
    Height = 256
    ViewStyle = vsReport
    ReadOnly = True
    Columns = <
      item
        Caption = 'Installed file or folder'
        Width = 300
      end>
    OnDblClick = FilesDblClick
  end
  object OK: TBitBtn
    Left = 356
    Top = 306
    Width = 75
    Height = 25
    Kind = bkOK
    OnClick = OKClick
  end
  object Cancel: TBitBtn
    Left = 437
    Top = 306
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object FileImages: TImageList
  end
  object FeatureImages: TImageList
  end
  object Timer: TTimer
    OnTimer = TimerTimer
  end
end
