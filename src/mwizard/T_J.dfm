object _J: T_J
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_J'
  ClientWidth = 353
  ClientHeight = 2539
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  OnCloseQuery = FormCloseQuery
  object Notebook: TNotebook
    Left = 8
    Top = 8
    Width = 337
    Height = 41
    OnPageChanged = NotebookPageChanged
  end
  object ListPanel: TPanel
    Left = 8
    Top = 56
    Width = 337
    Height = 41
  end
  object ListView: TListView
    Items.Strings = (
      'Back'
      'Application'
      'Requirements'
      'Features'
      'Files'
      'Shortcuts'
      'Registry'
      'Dialogs'
      'Build'
      'Next')
    Left = 8
    Top = 104
    Width = 337
    Height = 121
    OnChange = ListViewChange
  end
  object Label1: TLabel
    Left = 8
    Top = 232
    Caption = 'Label1:'
  end
  object Label2: TLabel
    Left = 8
    Top = 248
    Caption = 'Label2:'
  end
  object ProductName: TEdit
    Left = 8
    Top = 264
    Width = 337
    Height = 21
  end
  object Label3: TLabel
    Left = 8
    Top = 292
    Caption = 'Label3:'
  end
  object Manufacturer: TEdit
    Left = 8
    Top = 308
    Width = 337
    Height = 21
  end
  object Label4: TLabel
    Left = 8
    Top = 336
    Caption = 'Label4:'
  end
  object Copyright: TEdit
    Left = 8
    Top = 352
    Width = 337
    Height = 21
  end
  object Label5: TLabel
    Left = 8
    Top = 380
    Caption = 'Label5:'
  end
  object Website: TEdit
    Left = 8
    Top = 396
    Width = 337
    Height = 21
  end
  object Label7: TLabel
    Left = 8
    Top = 424
    Caption = 'Label7:'
  end
  object Version: TEdit
    Left = 8
    Top = 440
    Width = 337
    Height = 21
  end
  object Label8: TLabel
    Left = 8
    Top = 468
    Caption = 'Label8:'
  end
  object Image1: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image2: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image3: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label10: TLabel
    Left = 8
    Top = 484
    Caption = 'Label10:'
  end
  object Bevel2: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label11: TLabel
    Left = 8
    Top = 500
    Caption = 'Label11:'
  end
  object MinimumOS: TComboBox
    Left = 8
    Top = 516
    Width = 337
    Height = 21
  end
  object Label9: TLabel
    Left = 8
    Top = 544
    Caption = 'Label9:'
  end
  object MinimumIE: TComboBox
    Left = 8
    Top = 560
    Width = 337
    Height = 21
  end
  object Label13: TLabel
    Left = 8
    Top = 588
    Caption = 'Label13:'
  end
  object MinimumMem: TComboBox
    Left = 8
    Top = 604
    Width = 337
    Height = 21
  end
  object Label14: TLabel
    Left = 8
    Top = 632
    Caption = 'Label14:'
  end
  object MinimumRes: TComboBox
    Left = 8
    Top = 648
    Width = 337
    Height = 21
  end
  object Label15: TLabel
    Left = 8
    Top = 676
    Caption = 'Label15:'
  end
  object msi20: TCheckBox
    Left = 8
    Top = 692
    Width = 337
    Height = 17
    Caption = 'msi20'
  end
  object dotNET: TCheckBox
    Left = 8
    Top = 714
    Width = 337
    Height = 17
    Caption = 'dot NET'
    OnClick = dotNETClick
  end
  object JSharp: TCheckBox
    Left = 8
    Top = 736
    Width = 337
    Height = 17
    Caption = 'JSharp'
    OnClick = JSharpClick
  end
  object Image4: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label12: TLabel
    Left = 8
    Top = 758
    Caption = 'Label12:'
  end
  object Image5: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label17: TLabel
    Left = 8
    Top = 774
    Caption = 'Label17:'
  end
  object Bevel3: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Features: TTreeView
    Items.Strings = (
      'All Features'
      ' Default')
    Left = 8
    Top = 790
    Width = 337
    Height = 121
    OnEditing = FeaturesEditing
  end
  object Image6: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label16: TLabel
    Left = 8
    Top = 918
    Caption = 'Label16:'
  end
  object Image7: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label20: TLabel
    Left = 8
    Top = 934
    Caption = 'Label20:'
  end
  object Bevel4: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image8: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label22: TLabel
    Left = 8
    Top = 950
    Caption = 'Label22:'
  end
  object Files: TListView
    Left = 8
    Top = 966
    Width = 337
    Height = 121
  end
  object Folders: TTreeView
    Left = 8
    Top = 1094
    Width = 337
    Height = 121
    OnChange = FoldersChange
  end
  object FilesFeatures: TComboBoxEx
    Left = 8
    Top = 1222
    Width = 337
    Height = 21
    OnChange = FilesFeaturesChange
  end
  object Label24: TLabel
    Left = 8
    Top = 1250
    Caption = 'Label24:'
  end
  object Bevel5: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image9: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image10: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label26: TLabel
    Left = 8
    Top = 1266
    Caption = 'Label26:'
  end
  object Shortcuts: TListView
    Left = 8
    Top = 1282
    Width = 337
    Height = 121
    OnChange = ShortcutsChange
    OnEdited = ShortcutsEdited
  end
  object StartMenu: TCheckBox
    Left = 8
    Top = 1410
    Width = 337
    Height = 17
    Caption = 'Start Menu'
    OnClick = StartMenuClick
  end
  object Desktop: TCheckBox
    Left = 8
    Top = 1432
    Width = 337
    Height = 17
    Caption = 'Desktop'
    OnClick = DesktopClick
  end
  object FileType: TCheckBox
    Left = 8
    Top = 1454
    Width = 337
    Height = 17
    Caption = 'File Type'
    OnClick = FileTypeClick
  end
  object FileTypeText: TEdit
    Left = 8
    Top = 1476
    Width = 337
    Height = 21
    OnChange = FileTypeTextChange
  end
  object Image11: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label27: TLabel
    Left = 8
    Top = 1504
    Caption = 'Label27:'
  end
  object Bevel6: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image13: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label31: TLabel
    Left = 8
    Top = 1520
    Caption = 'Label31:'
  end
  object Bevel7: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object RegFeatures: TComboBoxEx
    Left = 8
    Top = 1536
    Width = 337
    Height = 21
    OnChange = RegFeaturesChange
  end
  object RegKeys: TTreeView
    Left = 8
    Top = 1564
    Width = 337
    Height = 121
    OnChange = RegKeysChange
    OnEditing = RegKeysEditing
    OnEdited = RegKeysEdited
  end
  object RegValues: TListView
    Left = 8
    Top = 1692
    Width = 337
    Height = 121
    OnDblClick = RegValuesDblClick
  end
  object Label34: TLabel
    Left = 8
    Top = 1820
    Caption = 'Label34:'
  end
  object Image14: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label23: TLabel
    Left = 8
    Top = 1836
    Caption = 'Label23:'
  end
  object Label28: TLabel
    Left = 8
    Top = 1852
    Caption = 'Label28:'
  end
  object Image12: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label29: TLabel
    Left = 8
    Top = 1868
    Caption = 'Label29:'
  end
  object Theme: TComboBox
    Left = 8
    Top = 1884
    Width = 337
    Height = 21
    OnChange = ThemeChange
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 1912
    Width = 337
    Height = 41
  end
  object DlgPreview: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image15: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label35: TLabel
    Left = 8
    Top = 1960
    Caption = 'Label35:'
  end
  object Bevel8: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image16: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label37: TLabel
    Left = 8
    Top = 1976
    Caption = 'Label37:'
  end
  object Image17: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object CDBuild: TRadioButton
    Left = 8
    Top = 1992
    Width = 337
    Height = 17
    Caption = 'CDBuild'
  end
  object Label30: TLabel
    Left = 8
    Top = 2014
    Caption = 'Label30:'
  end
  object Image18: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object SFXBuild: TRadioButton
    Left = 8
    Top = 2030
    Width = 337
    Height = 17
    Caption = 'SFXBuild'
  end
  object Label38: TLabel
    Left = 8
    Top = 2052
    Caption = 'Label38:'
  end
  object Image19: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object WebBuild: TRadioButton
    Left = 8
    Top = 2068
    Width = 337
    Height = 17
    Caption = 'Web Build'
  end
  object Label39: TLabel
    Left = 8
    Top = 2090
    Caption = 'Label39:'
  end
  object Label36: TLabel
    Left = 8
    Top = 2106
    Caption = 'Label36:'
  end
  object CustomBuild: TCheckBox
    Left = 8
    Top = 2122
    Width = 337
    Height = 17
    Caption = 'Custom Build'
  end
  object BuildFolder: TEdit
    Left = 8
    Top = 2144
    Width = 337
    Height = 21
  end
  object BuildNow: TCheckBox
    Left = 8
    Top = 2172
    Width = 337
    Height = 17
    Caption = 'Build Now'
  end
  object Bevel1: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Maintenance: TRadioButton
    Left = 8
    Top = 2194
    Width = 337
    Height = 17
    Caption = 'Maintenance'
  end
  object Uninstall: TRadioButton
    Left = 8
    Top = 2216
    Width = 337
    Height = 17
    Caption = 'Uninstall'
  end
  object WarnPanel: TPanel
    Left = 8
    Top = 2238
    Width = 337
    Height = 41
  end
  object Image20: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label6: TLabel
    Left = 8
    Top = 2286
    Caption = 'Label6:'
  end
  object DirectX: TCheckBox
    Left = 8
    Top = 2302
    Width = 337
    Height = 17
    Caption = 'Direct X'
    OnClick = DirectXClick
  end
  object MDAC: TCheckBox
    Left = 8
    Top = 2324
    Width = 337
    Height = 17
    Caption = 'MDAC'
  end
  object VB: TCheckBox
    Left = 8
    Top = 2346
    Width = 337
    Height = 17
    Caption = 'VB'
  end
  object VC: TCheckBox
    Left = 8
    Top = 2368
    Width = 337
    Height = 17
    Caption = 'VC'
  end
  object CustomPanel: TPanel
    Left = 8
    Top = 2390
    Width = 337
    Height = 41
  end
  object Label18: TLabel
    Left = 8
    Top = 2438
    Caption = 'Label18:'
  end
  object CustomSetup: TRadioButton
    Left = 8
    Top = 2454
    Width = 337
    Height = 17
    Caption = 'Custom Setup'
  end
  object SingleSetup: TRadioButton
    Left = 8
    Top = 2476
    Width = 337
    Height = 17
    Caption = 'Single Setup'
  end
  object NewFeature: TBitBtn
    Left = -927
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'New Feature'
    OnClick = NewFeatureClick
  end
  object RenameFeature: TBitBtn
    Left = -847
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Rename Feature'
    OnClick = RenameFeatureClick
  end
  object DeleteFeature: TBitBtn
    Left = -767
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Delete Feature'
    OnClick = DeleteFeatureClick
  end
  object AddFiles: TBitBtn
    Left = -687
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Add Files'
    OnClick = AddFilesClick
  end
  object AddFolder: TBitBtn
    Left = -607
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Add Folder'
    OnClick = AddFolderClick
  end
  object NewIcon: TBitBtn
    Left = -527
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'New Icon'
    OnClick = NewIconClick
  end
  object RenameIcon: TBitBtn
    Left = -447
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Rename Icon'
    OnClick = RenameIconClick
  end
  object DeleteIcon: TBitBtn
    Left = -367
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Delete Icon'
    OnClick = DeleteIconClick
  end
  object NewRegVal: TBitBtn
    Left = -287
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'New Reg Val'
    OnClick = NewRegValClick
  end
  object DelRegVal: TBitBtn
    Left = -207
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Del Reg Val'
    OnClick = DelRegValClick
  end
  object BitBtn9: TBitBtn
    Left = -127
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Bit Btn9'
    OnClick = BitBtn9Click
  end
  object BuildFolderBrowse: TBitBtn
    Left = -47
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Build Folder Browse'
    OnClick = BuildFolderBrowseClick
  end
  object DeleteFiles: TBitBtn
    Left = 33
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Delete Files'
    OnClick = DeleteFilesClick
  end
  object NewRegKey: TBitBtn
    Left = 113
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'New Reg Key'
    OnClick = NewRegKeyClick
  end
  object DelRegKey: TBitBtn
    Left = 193
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Del Reg Key'
    OnClick = DelRegKeyClick
  end
  object RenRegVal: TBitBtn
    Left = 273
    Top = 2506
    Width = 75
    Height = 25
    Caption = 'Ren Reg Val'
    OnClick = RenRegValClick
  end
  object ImageList: TImageList
  end
  object FeatureImages: TImageList
  end
  object FileImages: TImageList
  end
  object Timer: TTimer
    OnTimer = TimerTimer
  end
  object FilesAddDialog: TOpenDialog
  end
  object RegImages: TImageList
  end
end
