object Options: TOptions
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Project Options'
  ClientWidth = 617
  ClientHeight = 377
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object Tree: TTreeView
    Left = 8
    Top = 8
    Width = 185
    Height = 329
    HideSelection = False
    ReadOnly = True
    Items.Strings = (
      'Build'
      ' Compression'
      ' Output'
      'Product'
      ' Summary Information'
      ' Add/Remove Programs')
    OnChange = TreeChange
  end
  object Notebook: TNotebook
    Left = 200
    Top = 8
    Width = 409
    Height = 329
    object TPage
      Caption = 'Build'
      object GroupBox1: TGroupBox
        Left = 0
        Top = 0
        Width = 409
        Height = 329
        Caption = 'Deployment Type'
        object Image1: TImage
          Left = 368
          Top = 20
          Width = 32
          Height = 32
        end
        object CD: TRadioButton
          Left = 12
          Top = 24
          Width = 320
          Height = 17
          Caption = 'Uncompressed directory layout'
        end
        object Label1: TLabel
          Left = 30
          Top = 44
          AutoSize = False
          Width = 364
          Height = 28
          Caption = 'The setup program, its run-time files and the database in a folder, for CDs and network shares.'
        end
        object SFX: TRadioButton
          Left = 12
          Top = 84
          Width = 320
          Height = 17
          Caption = 'Compressed single self-installing EXE'
        end
        object Label2: TLabel
          Left = 30
          Top = 104
          AutoSize = False
          Width = 364
          Height = 28
          Caption = 'Everything compressed into one program that unpacks and starts the setup.'
        end
        object Web: TRadioButton
          Left = 12
          Top = 144
          Width = 320
          Height = 17
          Caption = 'Compressed web-based EXE'
        end
        object Label3: TLabel
          Left = 30
          Top = 164
          AutoSize = False
          Width = 364
          Height = 28
          Caption = 'A small setup program; each web media block is a separate archive it downloads when needed.'
        end
        object Image2: TImage
          Left = 368
          Top = 140
          Width = 32
          Height = 32
        end
        object Bevel1: TBevel
          Left = 12
          Top = 204
          Width = 385
          Height = 2
        end
        object Debug: TCheckBox
          Left = 12
          Top = 216
          Width = 385
          Height = 17
          Caption = 'Debug build (keep the intermediate files)'
        end
      end
    end
    object TPage
      Caption = 'Compression'
      object GroupBox2: TGroupBox
        Left = 0
        Top = 0
        Width = 409
        Height = 329
        Caption = 'Compression'
        object Label4: TLabel
          Left = 12
          Top = 20
          Width = 200
          Height = 13
          Caption = 'Compression &profile:'
          FocusControl = Profiles
        end
        object Profiles: TListBox
          Left = 12
          Top = 38
          Width = 297
          Height = 201
          OnDblClick = ProfilesDblClick
        end
        object Button1: TButton
          Left = 320
          Top = 38
          Width = 77
          Height = 25
          Caption = '&New...'
          OnClick = Button1Click
        end
        object Button2: TButton
          Left = 320
          Top = 70
          Width = 77
          Height = 25
          Caption = '&Edit...'
          OnClick = Button2Click
        end
        object Button3: TButton
          Left = 320
          Top = 102
          Width = 77
          Height = 25
          Caption = '&Refresh'
          OnClick = Button3Click
        end
        object Label5: TLabel
          Left = 12
          Top = 248
          AutoSize = False
          Width = 297
          Height = 42
          Caption = 'A profile holds the compression settings used for the run-time files, the single-file setup and the web media blocks.'
        end
        object Image3: TImage
          Left = 320
          Top = 248
          Width = 32
          Height = 32
          OnClick = Image3Click
        end
      end
    end
    object TPage
      Caption = 'Output'
      object GroupBox3: TGroupBox
        Left = 0
        Top = 0
        Width = 409
        Height = 329
        Caption = 'Output'
        object Label6: TLabel
          Left = 12
          Top = 20
          Width = 300
          Height = 13
          Caption = 'Build the installer in:'
        end
        object ProjectFolder: TRadioButton
          Left = 12
          Top = 40
          Width = 385
          Height = 17
          Caption = 'The project''s folder'
          OnClick = ProjectFolderClick
        end
        object CustomFolder: TRadioButton
          Left = 12
          Top = 62
          Width = 385
          Height = 17
          Caption = 'This folder:'
          OnClick = ProjectFolderClick
        end
        object BuildFolder: TEdit
          Left = 30
          Top = 84
          Width = 283
          Height = 21
        end
        object BuildFolderBrowse: TButton
          Left = 320
          Top = 82
          Width = 77
          Height = 25
          Caption = '&Browse...'
          OnClick = BuildFolderBrowseClick
        end
        object Label25: TLabel
          Left = 30
          Top = 112
          Width = 367
          Height = 13
          Caption = 'The files go to Release\<deployment type>\ in this folder.'
        end
        object Bevel2: TBevel
          Left = 12
          Top = 136
          Width = 385
          Height = 2
        end
        object Label24: TLabel
          Left = 12
          Top = 148
          Width = 300
          Height = 13
          Caption = 'Setup file &name (no extension):'
          FocusControl = BuildFilename
        end
        object BuildFilename: TEdit
          Left = 12
          Top = 166
          Width = 301
          Height = 21
        end
        object Label26: TLabel
          Left = 12
          Top = 192
          Width = 385
          Height = 13
          Caption = 'Left empty, the project''s name is used.'
        end
        object Bevel3: TBevel
          Left = 12
          Top = 216
          Width = 385
          Height = 2
        end
        object AutoUpdate: TCheckBox
          Left = 12
          Top = 228
          Width = 385
          Height = 17
          Caption = 'New product code and revision code with each build'
        end
      end
    end
    object TPage
      Caption = 'Product'
      object GroupBox4: TGroupBox
        Left = 0
        Top = 0
        Width = 409
        Height = 329
        Caption = 'Product'
        object Label8: TLabel
          Left = 12
          Top = 24
          Width = 100
          Height = 13
          Caption = '&Manufacturer:'
          FocusControl = Manufacturer
        end
        object Manufacturer: TEdit
          Left = 116
          Top = 20
          Width = 281
          Height = 21
        end
        object Label9: TLabel
          Left = 12
          Top = 56
          Width = 100
          Height = 13
          Caption = 'Product &name:'
          FocusControl = ProductName
        end
        object ProductName: TEdit
          Left = 116
          Top = 52
          Width = 281
          Height = 21
        end
        object Label11: TLabel
          Left = 12
          Top = 88
          Width = 100
          Height = 13
          Caption = 'Product &version:'
          FocusControl = ProductVersion
        end
        object ProductVersion: TEdit
          Left = 116
          Top = 84
          Width = 281
          Height = 21
        end
        object Label12: TLabel
          Left = 12
          Top = 120
          Width = 100
          Height = 13
          Caption = '&Upgrade code:'
          FocusControl = UpgradeCode
        end
        object UpgradeCode: TEdit
          Left = 116
          Top = 116
          Width = 281
          Height = 21
        end
        object Label10: TLabel
          Left = 12
          Top = 152
          Width = 100
          Height = 13
          Caption = 'Product &code:'
          FocusControl = ProductCode
        end
        object ProductCode: TEdit
          Left = 116
          Top = 148
          Width = 281
          Height = 21
        end
        object Button4: TButton
          Left = 322
          Top = 174
          Width = 75
          Height = 25
          Caption = 'New &Code'
          OnClick = Button4Click
        end
        object Label13: TLabel
          Left = 12
          Top = 212
          Width = 100
          Height = 13
          Caption = 'Setup &language:'
          FocusControl = Language
        end
        object Language: TComboBox
          Left = 116
          Top = 208
          Width = 281
          Height = 21
          Style = csDropDownList
        end
      end
    end
    object TPage
      Caption = 'Summary Information'
      object GroupBox5: TGroupBox
        Left = 0
        Top = 0
        Width = 409
        Height = 329
        Caption = 'Summary Information'
        object Label14: TLabel
          Left = 12
          Top = 24
          Width = 100
          Height = 13
          Caption = '&Title:'
          FocusControl = Title
        end
        object Title: TEdit
          Left = 116
          Top = 20
          Width = 281
          Height = 21
        end
        object Label15: TLabel
          Left = 12
          Top = 56
          Width = 100
          Height = 13
          Caption = '&Subject:'
          FocusControl = Subject
        end
        object Subject: TEdit
          Left = 116
          Top = 52
          Width = 281
          Height = 21
        end
        object Label16: TLabel
          Left = 12
          Top = 88
          Width = 100
          Height = 13
          Caption = '&Author:'
          FocusControl = Author
        end
        object Author: TEdit
          Left = 116
          Top = 84
          Width = 281
          Height = 21
        end
        object Label17: TLabel
          Left = 12
          Top = 120
          Width = 100
          Height = 13
          Caption = '&Comments:'
          FocusControl = Comments
        end
        object Comments: TEdit
          Left = 116
          Top = 116
          Width = 281
          Height = 21
        end
        object Label7: TLabel
          Left = 12
          Top = 152
          Width = 100
          Height = 13
          Caption = '&Revision code:'
          FocusControl = Revision
        end
        object Revision: TEdit
          Left = 116
          Top = 148
          Width = 281
          Height = 21
        end
        object Button5: TButton
          Left = 322
          Top = 174
          Width = 75
          Height = 25
          Caption = 'New C&ode'
          OnClick = Button5Click
        end
      end
    end
    object TPage
      Caption = 'Add/Remove Programs'
      object GroupBox6: TGroupBox
        Left = 0
        Top = 0
        Width = 409
        Height = 329
        Caption = 'Add/Remove Programs'
        object Image4: TImage
          Left = 12
          Top = 20
          Width = 32
          Height = 32
        end
        object Label22: TLabel
          Left = 52
          Top = 24
          AutoSize = False
          Width = 345
          Height = 28
          Caption = 'What the list of installed programs shows about this product.'
        end
        object Label18: TLabel
          Left = 12
          Top = 68
          Width = 100
          Height = 13
          Caption = '&Publisher:'
          FocusControl = arPublisher
        end
        object arPublisher: TEdit
          Left = 116
          Top = 64
          Width = 281
          Height = 21
        end
        object Label19: TLabel
          Left = 12
          Top = 100
          Width = 100
          Height = 13
          Caption = 'C&ontact:'
          FocusControl = arContact
        end
        object arContact: TEdit
          Left = 116
          Top = 96
          Width = 281
          Height = 21
        end
        object Label20: TLabel
          Left = 12
          Top = 132
          Width = 100
          Height = 13
          Caption = '&Help link:'
          FocusControl = arHelpLink
        end
        object arHelpLink: TEdit
          Left = 116
          Top = 128
          Width = 281
          Height = 21
        end
        object Label21: TLabel
          Left = 12
          Top = 164
          Width = 100
          Height = 13
          Caption = '&Updates link:'
          FocusControl = arUpdates
        end
        object arUpdates: TEdit
          Left = 116
          Top = 160
          Width = 281
          Height = 21
        end
        object Label23: TLabel
          Left = 12
          Top = 196
          Width = 100
          Height = 13
          Caption = '&Comments:'
          FocusControl = arComments
        end
        object arComments: TEdit
          Left = 116
          Top = 192
          Width = 281
          Height = 21
        end
      end
    end
  end
  object BitBtn1: TBitBtn
    Left = 454
    Top = 345
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 534
    Top = 345
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
