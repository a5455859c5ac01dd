object Wizard: TWizard
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Project Wizard'
  ClientWidth = 640
  ClientHeight = 500
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  OnCloseQuery = FormCloseQuery
  object ListPanel: TPanel
    Height = 76
    Align = alTop
    BevelOuter = bvNone
    object ListView: TListView
      Align = alClient
      ReadOnly = True
      LargeImages = ImageList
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
      OnChange = ListViewChange
    end
  end
  object Notebook: TNotebook
    Left = 56
    Top = 80
    Width = 528
    Height = 420
    OnPageChanged = NotebookPageChanged
    object TPage
      Caption = 'Application'
      object Image1: TImage
        Left = 8
        Top = 8
        Width = 32
        Height = 32
      end
      object Label1: TLabel
        Left = 48
        Top = 16
        Caption = 'Describe the application this setup installs.'
      end
      object Image3: TImage
        Left = 488
        Top = 8
        Width = 32
        Height = 32
      end
      object Bevel1: TBevel
        Left = 8
        Top = 48
        Width = 512
        Height = 2
      end
      object Label2: TLabel
        Left = 16
        Top = 68
        Caption = 'Product name:'
      end
      object ProductName: TEdit
        Left = 140
        Top = 64
        Width = 360
        Height = 21
      end
      object Label7: TLabel
        Left = 16
        Top = 100
        Caption = 'Version:'
      end
      object Version: TEdit
        Left = 140
        Top = 96
        Width = 120
        Height = 21
      end
      object Label3: TLabel
        Left = 16
        Top = 132
        Caption = 'Manufacturer:'
      end
      object Manufacturer: TEdit
        Left = 140
        Top = 128
        Width = 360
        Height = 21
      end
      object Label4: TLabel
        Left = 16
        Top = 164
        Caption = 'Copyright:'
      end
      object Copyright: TEdit
        Left = 140
        Top = 160
        Width = 360
        Height = 21
      end
      object Label5: TLabel
        Left = 16
        Top = 196
        Caption = 'Web site:'
      end
      object Website: TEdit
        Left = 140
        Top = 192
        Width = 360
        Height = 21
      end
      object Image2: TImage
        Left = 8
        Top = 236
        Width = 32
        Height = 32
      end
      object Label8: TLabel
        WordWrap = True
        Left = 48
        Top = 240
        Width = 460
        Height = 40
        Caption = 
          'The web site is where a web build downloads the features and the' +
          ' runtimes the target computer lacks.'
      end
    end
    object TPage
      Caption = 'Requirements'
      object Image4: TImage
        Left = 8
        Top = 8
        Width = 32
        Height = 32
      end
      object Label10: TLabel
        Left = 48
        Top = 16
        Caption = 'Choose what the target computer must have.'
      end
      object Bevel2: TBevel
        Left = 8
        Top = 48
        Width = 512
        Height = 2
      end
      object Label11: TLabel
        Left = 16
        Top = 68
        Caption = 'Minimum operating system:'
      end
      object MinimumOS: TComboBox
        Left = 200
        Top = 64
        Width = 300
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'No check'
          'Windows 95'
          'Windows 98'
          'Windows 98 SE'
          'Windows ME'
          'Windows NT 4.0'
          'Windows 2000'
          'Windows XP'
          'Windows Server 2003'
          'Windows NT 3.51'
          'Windows NT family')
      end
      object Label9: TLabel
        Left = 16
        Top = 100
        Caption = 'Minimum browser:'
      end
      object MinimumIE: TComboBox
        Left = 200
        Top = 96
        Width = 300
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'No check'
          'Internet Explorer 3.0'
          'Internet Explorer 3.01'
          'Internet Explorer 3.02'
          'Internet Explorer 4.0'
          'Internet Explorer 4.01'
          'Internet Explorer 4.01 SP1'
          'Internet Explorer 4.01 SP2'
          'Internet Explorer 5.0'
          'Internet Explorer 5.01'
          'Internet Explorer 5.01 SP1'
          'Internet Explorer 5.01 SP2'
          'Internet Explorer 5.5'
          'Internet Explorer 5.5 SP1'
          'Internet Explorer 5.5 SP2'
          'Internet Explorer 6.0'
          'Internet Explorer 6.0 SP1')
      end
      object Label13: TLabel
        Left = 16
        Top = 132
        Caption = 'Minimum memory:'
      end
      object MinimumMem: TComboBox
        Left = 200
        Top = 128
        Width = 300
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'No check'
          '16 MB of memory'
          '32 MB of memory'
          '64 MB of memory'
          '128 MB of memory'
          '256 MB of memory'
          '512 MB of memory'
          '1024 MB of memory')
      end
      object Label14: TLabel
        Left = 16
        Top = 164
        Caption = 'Minimum screen resolution:'
      end
      object MinimumRes: TComboBox
        Left = 200
        Top = 160
        Width = 300
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'No check'
          '640x480 screen resolution'
          '800x600 screen resolution'
          '1024x768 screen resolution'
          '1152x864 screen resolution'
          '1280x1024 screen resolution')
      end
      object Bevel3: TBevel
        Left = 8
        Top = 196
        Width = 512
        Height = 2
      end
      object Image5: TImage
        Left = 8
        Top = 204
        Width = 32
        Height = 32
      end
      object Label15: TLabel
        Left = 48
        Top = 208
        Caption = 'Runtimes to install when missing:'
      end
      object Label12: TLabel
        WordWrap = True
        Left = 48
        Top = 228
        Width = 460
        Height = 20
        Caption = 'Setup looks for each runtime checked below and installs it before the application.'
      end
      object msi20: TCheckBox
        Left = 48
        Top = 256
        Width = 220
        Height = 17
        Caption = 'Windows Installer 2.0'
      end
      object dotNET: TCheckBox
        Left = 48
        Top = 280
        Width = 220
        Height = 17
        Caption = '.NET Framework 1.1'
        OnClick = dotNETClick
      end
      object JSharp: TCheckBox
        Left = 48
        Top = 304
        Width = 220
        Height = 17
        Caption = 'J# Runtime 1.1'
        OnClick = JSharpClick
      end
      object DirectX: TCheckBox
        Left = 48
        Top = 328
        Width = 220
        Height = 17
        Caption = 'DirectX 9'
        OnClick = DirectXClick
      end
      object MDAC: TCheckBox
        Left = 280
        Top = 256
        Width = 220
        Height = 17
        Caption = 'MDAC 2.8'
      end
      object VB: TCheckBox
        Left = 280
        Top = 280
        Width = 220
        Height = 17
        Caption = 'Visual Basic 6 runtime'
      end
      object VC: TCheckBox
        Left = 280
        Top = 304
        Width = 220
        Height = 17
        Caption = 'Visual C++ 6 runtime'
      end
      object Label17: TLabel
        WordWrap = True
        Left = 48
        Top = 364
        Width = 460
        Height = 20
        Caption = 'The runtimes are downloaded from the web site given on the Application page.'
      end
    end
    object TPage
      Caption = 'Features'
      object Image6: TImage
        Left = 8
        Top = 8
        Width = 32
        Height = 32
      end
      object Label16: TLabel
        Left = 48
        Top = 16
        Caption = 'Divide the application into features the user can choose from.'
      end
      object Features: TTreeView
        Left = 16
        Top = 56
        Width = 360
        Height = 340
        Images = FeatureImages
        Items.Strings = (
          'All Features'
          ' Default')
        OnEditing = FeaturesEditing
      end
      object NewFeature: TBitBtn
        Left = 392
        Top = 56
        Width = 120
        Height = 25
        Caption = 'New Feature'
        OnClick = NewFeatureClick
      end
      object RenameFeature: TBitBtn
        Left = 392
        Top = 88
        Width = 120
        Height = 25
        Caption = 'Rename'
        OnClick = RenameFeatureClick
      end
      object DeleteFeature: TBitBtn
        Left = 392
        Top = 120
        Width = 120
        Height = 25
        Caption = 'Delete'
        OnClick = DeleteFeatureClick
      end
    end
    object TPage
      Caption = 'Files'
      object Image7: TImage
        Left = 8
        Top = 8
        Width = 32
        Height = 32
      end
      object Label20: TLabel
        Left = 48
        Top = 16
        Caption = 'Choose the files each feature installs, and the folder they go to.'
      end
      object Bevel4: TBevel
        Left = 8
        Top = 48
        Width = 512
        Height = 2
      end
      object Image8: TImage
        Left = 16
        Top = 60
        Width = 24
        Height = 24
      end
      object Label22: TLabel
        Left = 48
        Top = 66
        Caption = 'Feature:'
      end
      object FilesFeatures: TComboBoxEx
        Left = 112
        Top = 62
        Width = 300
        Height = 21
        Images = FeatureImages
        OnChange = FilesFeaturesChange
      end
      object Folders: TTreeView
        Left = 16
        Top = 96
        Width = 180
        Height = 300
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
        Left = 204
        Top = 96
        Width = 308
        Height = 264
        ViewStyle = vsReport
        MultiSelect = True
        ReadOnly = True
        Columns = <
          item
            Caption = 'File or folder'
            Width = 300
          end>
      end
      object AddFiles: TBitBtn
        Left = 204
        Top = 370
        Width = 96
        Height = 25
        Caption = 'Add Files...'
        OnClick = AddFilesClick
      end
      object AddFolder: TBitBtn
        Left = 308
        Top = 370
        Width = 96
        Height = 25
        Caption = 'Add Folder...'
        OnClick = AddFolderClick
      end
      object DeleteFiles: TBitBtn
        Left = 416
        Top = 370
        Width = 96
        Height = 25
        Caption = 'Remove'
        OnClick = DeleteFilesClick
      end
    end
    object TPage
      Caption = 'Shortcuts'
      object Image9: TImage
        Left = 8
        Top = 8
        Width = 32
        Height = 32
      end
      object Label24: TLabel
        Left = 48
        Top = 16
        Caption = 'Choose the installed files that get shortcuts.'
      end
      object Bevel5: TBevel
        Left = 8
        Top = 48
        Width = 512
        Height = 2
      end
      object Shortcuts: TListView
        Left = 16
        Top = 60
        Width = 360
        Height = 250
        ViewStyle = vsReport
        MultiSelect = True
        RowSelect = True
        Columns = <
          item
            Caption = 'Shortcut'
            Width = 140
          end
          item
            Caption = 'Target'
            Width = 210
          end>
        OnChange = ShortcutsChange
        OnEdited = ShortcutsEdited
      end
      object NewIcon: TBitBtn
        Left = 392
        Top = 60
        Width = 120
        Height = 25
        Caption = 'New Shortcut...'
        OnClick = NewIconClick
      end
      object RenameIcon: TBitBtn
        Left = 392
        Top = 92
        Width = 120
        Height = 25
        Caption = 'Rename'
        OnClick = RenameIconClick
      end
      object DeleteIcon: TBitBtn
        Left = 392
        Top = 124
        Width = 120
        Height = 25
        Caption = 'Delete'
        OnClick = DeleteIconClick
      end
      object Image10: TImage
        Left = 16
        Top = 320
        Width = 24
        Height = 24
      end
      object Label26: TLabel
        Left = 48
        Top = 326
        Caption = 'For the selected shortcut:'
      end
      object StartMenu: TCheckBox
        Left = 48
        Top = 348
        Width = 200
        Height = 17
        Caption = 'In the Start menu'
        OnClick = StartMenuClick
      end
      object Desktop: TCheckBox
        Left = 48
        Top = 372
        Width = 200
        Height = 17
        Caption = 'On the desktop'
        OnClick = DesktopClick
      end
      object FileType: TCheckBox
        Left = 260
        Top = 348
        Width = 250
        Height = 17
        Caption = 'Opens the files with this extension:'
        OnClick = FileTypeClick
      end
      object FileTypeText: TEdit
        Left = 278
        Top = 370
        Width = 100
        Height = 21
        OnChange = FileTypeTextChange
      end
    end
    object TPage
      Caption = 'Registry'
      object Image11: TImage
        Left = 8
        Top = 8
        Width = 32
        Height = 32
      end
      object Label27: TLabel
        Left = 48
        Top = 16
        Caption = 'Enter the registry values each feature writes.'
      end
      object Bevel6: TBevel
        Left = 8
        Top = 48
        Width = 512
        Height = 2
      end
      object Image13: TImage
        Left = 16
        Top = 60
        Width = 24
        Height = 24
      end
      object Label31: TLabel
        Left = 48
        Top = 66
        Caption = 'Feature:'
      end
      object RegFeatures: TComboBoxEx
        Left = 112
        Top = 62
        Width = 300
        Height = 21
        Images = FeatureImages
        OnChange = RegFeaturesChange
      end
      object RegKeys: TTreeView
        Left = 16
        Top = 96
        Width = 200
        Height = 232
        ReadOnly = True
        Images = RegImages
        Items.Strings = (
          'Registry'
          ' HKEY_CLASSES_ROOT'
          ' HKEY_CURRENT_USER'
          ' HKEY_LOCAL_MACHINE'
          ' HKEY_USERS'
          ' HKEY_CURRENT_CONFIG')
        OnChange = RegKeysChange
        OnEditing = RegKeysEditing
        OnEdited = RegKeysEdited
      end
      object RegValues: TListView
        Left = 224
        Top = 96
        Width = 288
        Height = 232
        ViewStyle = vsReport
        MultiSelect = True
        RowSelect = True
        ReadOnly = True
        SmallImages = RegImages
        Columns = <
          item
            Caption = 'Name'
            Width = 110
          end
          item
            Caption = 'Data'
            Width = 170
          end>
        OnDblClick = RegValuesDblClick
      end
      object NewRegKey: TBitBtn
        Left = 16
        Top = 336
        Width = 98
        Height = 25
        Caption = 'New Key'
        OnClick = NewRegKeyClick
      end
      object DelRegKey: TBitBtn
        Left = 118
        Top = 336
        Width = 98
        Height = 25
        Caption = 'Delete Key'
        OnClick = DelRegKeyClick
      end
      object NewRegVal: TBitBtn
        Left = 224
        Top = 336
        Width = 92
        Height = 25
        Caption = 'New Value...'
        OnClick = NewRegValClick
      end
      object RenRegVal: TBitBtn
        Left = 322
        Top = 336
        Width = 92
        Height = 25
        Caption = 'Edit Value...'
        OnClick = RenRegValClick
      end
      object DelRegVal: TBitBtn
        Left = 420
        Top = 336
        Width = 92
        Height = 25
        Caption = 'Delete Value'
        OnClick = DelRegValClick
      end
      object Bevel7: TBevel
        Left = 8
        Top = 370
        Width = 512
        Height = 2
      end
      object Image14: TImage
        Left = 16
        Top = 378
        Width = 24
        Height = 24
      end
      object Label34: TLabel
        Left = 48
        Top = 382
        Caption = 'Add keys below a hive, then select a key to give it values.'
      end
    end
    object TPage
      Caption = 'Dialogs'
      object Image12: TImage
        Left = 8
        Top = 8
        Width = 32
        Height = 32
      end
      object Label23: TLabel
        Left = 48
        Top = 16
        Caption = 'Choose how the setup looks and what it offers.'
      end
      object Label28: TLabel
        Left = 16
        Top = 66
        Caption = 'Dialog theme:'
      end
      object Theme: TComboBox
        Left = 112
        Top = 62
        Width = 200
        Height = 21
        Style = csDropDownList
        OnChange = ThemeChange
      end
      object BitBtn9: TBitBtn
        Left = 320
        Top = 60
        Width = 100
        Height = 25
        Caption = 'Sampler...'
        OnClick = BitBtn9Click
      end
      object GroupBox1: TGroupBox
        Left = 16
        Top = 96
        Width = 240
        Height = 200
        Caption = 'Preview'
        object DlgPreview: TImage
          Left = 8
          Top = 16
          Width = 224
          Height = 176
          Stretch = True
        end
      end
      object Label29: TLabel
        WordWrap = True
        Left = 272
        Top = 96
        Width = 240
        Height = 32
        Caption = 'When setup runs again on a computer that has the product:'
      end
      object Maintenance: TRadioButton
        Left = 272
        Top = 132
        Width = 240
        Height = 17
        Caption = 'Offer to change, repair or remove it'
      end
      object Uninstall: TRadioButton
        Left = 272
        Top = 156
        Width = 240
        Height = 17
        Caption = 'Ask whether to remove it'
      end
      object CustomPanel: TPanel
        Left = 264
        Top = 188
        Width = 256
        Height = 76
        BevelOuter = bvNone
        object Label18: TLabel
          Left = 8
          Top = 4
          Caption = 'On a first install:'
        end
        object CustomSetup: TRadioButton
          Left = 8
          Top = 24
          Width = 240
          Height = 17
          Caption = 'Let the user choose the features'
        end
        object SingleSetup: TRadioButton
          Left = 8
          Top = 48
          Width = 240
          Height = 17
          Caption = 'Install all features without asking'
        end
      end
      object WarnPanel: TPanel
        Left = 16
        Top = 308
        Width = 496
        Height = 48
        BevelOuter = bvNone
        object Image20: TImage
          Left = 4
          Top = 8
          Width = 32
          Height = 32
        end
        object Label6: TLabel
          WordWrap = True
          Left = 44
          Top = 6
          Width = 444
          Height = 36
          Caption = 
            'This theme shows only the registration and destination dialogs:' +
            ' it offers no choice of features and installs no runtimes.'
        end
      end
    end
    object TPage
      Caption = 'Build'
      object Image15: TImage
        Left = 8
        Top = 8
        Width = 32
        Height = 32
      end
      object Label35: TLabel
        Left = 48
        Top = 16
        Caption = 'Choose how the setup is built.'
      end
      object Bevel8: TBevel
        Left = 8
        Top = 48
        Width = 512
        Height = 2
      end
      object Image16: TImage
        Left = 16
        Top = 56
        Width = 24
        Height = 24
      end
      object Label37: TLabel
        Left = 48
        Top = 62
        Caption = 'Build type:'
      end
      object Image17: TImage
        Left = 16
        Top = 84
        Width = 24
        Height = 24
      end
      object CDBuild: TRadioButton
        Left = 48
        Top = 86
        Width = 300
        Height = 17
        Caption = 'Uncompressed'
      end
      object Label30: TLabel
        Left = 66
        Top = 106
        Caption = 'A folder holding the setup and its files, for a CD or a network share.'
      end
      object Image18: TImage
        Left = 16
        Top = 130
        Width = 24
        Height = 24
      end
      object SFXBuild: TRadioButton
        Left = 48
        Top = 132
        Width = 300
        Height = 17
        Caption = 'Single file'
      end
      object Label38: TLabel
        Left = 66
        Top = 152
        Caption = 'One self-extracting program that holds everything.'
      end
      object Image19: TImage
        Left = 16
        Top = 176
        Width = 24
        Height = 24
      end
      object WebBuild: TRadioButton
        Left = 48
        Top = 178
        Width = 300
        Height = 17
        Caption = 'Web'
      end
      object Label39: TLabel
        Left = 66
        Top = 198
        Caption = 'A small program that downloads the chosen features from the web site.'
      end
      object Label36: TLabel
        Left = 16
        Top = 236
        Caption = 'Where to build:'
      end
      object CustomBuild: TCheckBox
        Left = 16
        Top = 256
        Width = 300
        Height = 17
        Caption = 'Build into this folder instead of the project folder:'
      end
      object BuildFolder: TEdit
        Left = 34
        Top = 280
        Width = 380
        Height = 21
      end
      object BuildFolderBrowse: TBitBtn
        Left = 424
        Top = 278
        Width = 88
        Height = 25
        Caption = 'Browse...'
        OnClick = BuildFolderBrowseClick
      end
      object BuildNow: TCheckBox
        Left = 16
        Top = 324
        Width = 400
        Height = 17
        Caption = 'Build the setup as soon as the wizard finishes'
      end
    end
  end
  object ImageList: TImageList
  end
  object FeatureImages: TImageList
  end
  object FileImages: TImageList
  end
  object RegImages: TImageList
  end
  object FilesAddDialog: TOpenDialog
    Options = [ofHideReadOnly, ofAllowMultiSelect, ofFileMustExist, ofEnableSizing]
    Title = 'Add Files'
  end
  object Timer: TTimer
    OnTimer = TimerTimer
  end
end
