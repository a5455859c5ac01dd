object _K: T_K
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_K'
  ClientWidth = 353
  ClientHeight = 333
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object Folders: TTreeView
    Left = 8
    Top = 8
    Width = 337
    Height = 121
    OnChange = FoldersChange
  end
  object Files: TListView
    Left = 8
    Top = 136
    Width = 337
    Height = 121
    OnDblClick = FilesDblClick
  end
  object FilesFeatures: TComboBoxEx
    Left = 8
    Top = 264
    Width = 337
    Height = 21
    OnChange = FilesFeaturesChange
  end
  object OK: TBitBtn
    Left = 193
    Top = 300
    Width = 75
    Height = 25
    Kind = bkOK
    OnClick = OKClick
  end
  object Cancel: TBitBtn
    Left = 273
    Top = 300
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
