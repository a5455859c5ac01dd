object NewProject: TNewProject
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'New Project'
  ClientWidth = 480
  ClientHeight = 430
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object Label6: TLabel
    Left = 8
    Top = 8
    Caption = 'Choose what to create:'
  end
  object PageControl: TPageControl
    Left = 8
    Top = 26
    Width = 464
    Height = 176
    object AllX: TTabSheet
      Caption = 'All'
      object Panel4: TPanel
        Align = alClient
        BevelOuter = bvNone
        object All: TListView
          Align = alClient
          ReadOnly = True
          LargeImages = ImageList
          OnChange = WizardsChange
          OnDblClick = AllDblClick
        end
      end
    end
    object TabSheet1: TTabSheet
      Caption = 'Wizards'
      object Panel1: TPanel
        Align = alClient
        BevelOuter = bvNone
        object Wizards: TListView
          Align = alClient
          ReadOnly = True
          LargeImages = ImageList
          OnChange = WizardsChange
          OnDblClick = AllDblClick
        end
      end
    end
    object TabSheet2: TTabSheet
      Caption = 'Templates'
      object Panel2: TPanel
        Align = alClient
        BevelOuter = bvNone
        object Templates: TListView
          Align = alClient
          ReadOnly = True
          LargeImages = ImageList
          OnChange = WizardsChange
          OnDblClick = AllDblClick
        end
      end
    end
    object TabSheet3: TTabSheet
      Caption = 'Plug-Ins'
      object Panel3: TPanel
        Align = alClient
        BevelOuter = bvNone
        object PlugIns: TListView
          Align = alClient
          ReadOnly = True
          LargeImages = ImageList
          OnChange = WizardsChange
          OnDblClick = AllDblClick
        end
      end
    end
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 208
    Width = 464
    Height = 64
    Caption = 'Description'
    object Hints: TLabel
      WordWrap = True
      Left = 8
      Top = 18
      Width = 448
      Height = 40
    end
  end
  object Label1: TLabel
    Left = 8
    Top = 282
    Caption = 'Project name:'
  end
  object ProjectName: TEdit
    Left = 112
    Top = 278
    Width = 360
    Height = 21
  end
  object Label2: TLabel
    Left = 8
    Top = 312
    Caption = 'Project folder:'
  end
  object ProjectFolder: TEdit
    Left = 112
    Top = 308
    Width = 279
    Height = 21
  end
  object Button1: TButton
    Left = 397
    Top = 306
    Width = 75
    Height = 25
    Caption = 'Browse...'
    OnClick = Button1Click
  end
  object Subfolder: TCheckBox
    Left = 112
    Top = 336
    Width = 360
    Height = 17
    Caption = 'Create a subfolder named after the project'
  end
  object Label3: TLabel
    Left = 112
    Top = 356
    Caption = 'Script projects: <name>.mpr with the script <name>.mia.'
  end
  object Label4: TLabel
    Left = 112
    Top = 372
    Caption = 'Plug-in projects: their source files and register.reg.'
  end
  object Label5: TLabel
    Left = 8
    Top = 402
    Caption = 'An existing folder is emptied first.'
  end
  object OK: TBitBtn
    Left = 316
    Top = 397
    Width = 75
    Height = 25
    Default = True
    Kind = bkOK
    ModalResult = mrNone
    OnClick = AllDblClick
  end
  object BitBtn2: TBitBtn
    Left = 397
    Top = 397
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object ImageList: TImageList
  end
end
