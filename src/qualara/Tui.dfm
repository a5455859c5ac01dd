object ui: Tui
  Left = 0
  Top = 0
  Width = 960
  Height = 680
  Caption = 'Setup Script IDE'
  Menu = MainMenu
  Position = poScreenCenter
  OnCreate = FormCreate
  OnShow = FormShow
  OnClose = FormClose
  OnCloseQuery = FormCloseQuery
  OnDestroy = FormDestroy
  object CoolBar: TCoolBar
    Align = alTop
    object ToolBar: TToolBar
      object ToolButton1: TToolButton
        Caption = 'New'
        OnClick = Other1Click
      end
      object ToolButton2: TToolButton
        Caption = 'Open'
        OnClick = OpenProject1Click
      end
      object ToolButton3: TToolButton
        Caption = 'Save'
        OnClick = SaveProject1Click
      end
      object ToolButton4: TToolButton
        Caption = 'Cut'
        OnClick = Cut1Click
      end
      object ToolButton5: TToolButton
        Caption = 'Copy'
        OnClick = Copy1Click
      end
      object ToolButton6: TToolButton
        Caption = 'Paste'
        OnClick = Paste1Click
      end
      object ToolButton7: TToolButton
        Caption = 'Delete'
        OnClick = Delete1Click
      end
      object ToolButton8: TToolButton
        Caption = 'Up'
        OnClick = MoveUo2Click
      end
      object ToolButton9: TToolButton
        Caption = 'Down'
        OnClick = MoveDown2Click
      end
      object ToolButton10: TToolButton
        Caption = 'Comment'
        OnClick = CommentOutIn2Click
      end
      object ToolButton11: TToolButton
        Caption = 'Find'
        OnClick = Find1Click
      end
      object ToolButton12: TToolButton
        Caption = 'Compile'
        OnClick = Compile1Click
      end
      object ToolButton13: TToolButton
        Caption = 'Build'
        OnClick = Build1Click
      end
      object ToolButton14: TToolButton
        Caption = 'Run'
        OnClick = Run2Click
      end
      object ToolButton15: TToolButton
        Caption = 'Step'
        OnClick = Step1Click
      end
      object ToolButton16: TToolButton
        Caption = 'Reset'
        OnClick = Reset1Click
      end
      object ToolButton17: TToolButton
        Caption = 'Breakpoint'
        OnClick = AddBreakpoint1Click
      end
    end
    object ToolBar1: TToolBar
      object ToolButton19: TToolButton
        Caption = 'Project'
        OnClick = ProjectManager1Click
      end
      object ToolButton21: TToolButton
        Caption = 'Watches'
        OnClick = Watches1Click
      end
      object ToolButton22: TToolButton
        Caption = 'Add Watch'
        OnClick = AddWatch1Click
      end
      object ToolButton23: TToolButton
        Caption = 'Options'
        OnClick = Options1Click
      end
      object ToolButton24: TToolButton
        Caption = 'Wizard'
        OnClick = ProjectWizard1Click
      end
    end
    object ToolBar3: TToolBar
      object Layouts: TComboBox
        Left = 0
        Top = 2
        Width = 145
        Height = 21
        Style = csDropDownList
        OnChange = LayoutsChange
      end
      object ToolButton18: TToolButton
        Caption = 'Save Layout'
        OnClick = SaveCurrentLayout1Click
      end
      object ToolButton20: TToolButton
        Caption = 'Delete Layout'
        OnClick = Delete2Click
      end
    end
  end
  object LeftDockPanel: TPanel
    Align = alLeft
    Width = 0
    BevelOuter = bvNone
    DockSite = True
    AutoSize = True
    OnDockOver = DockPanelDockOver
    OnDockDrop = LeftDockPanelDockDrop
    OnUnDock = LeftDockPanelUnDock
  end
  object SplitterLeft: TSplitter
    Align = alLeft
    Visible = False
  end
  object RightDockPanel: TPanel
    Align = alRight
    Width = 0
    BevelOuter = bvNone
    DockSite = True
    AutoSize = True
    OnDockOver = DockPanelDockOver
    OnDockDrop = RightDockPanelDockDrop
    OnUnDock = RightDockPanelUnDock
  end
  object SplitterRight: TSplitter
    Align = alRight
    Visible = False
  end
  object BottomDockPanel: TPanel
    Align = alBottom
    Height = 0
    BevelOuter = bvNone
    DockSite = True
    AutoSize = True
    OnDockOver = DockPanelDockOver
    OnDockDrop = BottomDockPanelDockDrop
    OnUnDock = BottomDockPanelUnDock
  end
  object SplitterBottom: TSplitter
    Align = alBottom
    Visible = False
  end
  object MasterPanel: TPanel
    Align = alClient
    BevelOuter = bvNone
    object TabSet: TTabSet
      Align = alBottom
      Height = 24
      Tabs.Strings = (
        'Visual'
        'Code')
      TabIndex = 0
      OnChange = TabSetChange
    end
    object Notebook: TNotebook
      Align = alClient
      object TPage
        Caption = 'Visual'
        object actions_panel: TPanel
          Align = alLeft
          Width = 200
          BevelOuter = bvNone
          object Label1: TLabel
            Align = alTop
            Caption = 'Actions'
          end
          object Actions: TListBox
            Align = alClient
            DragMode = dmAutomatic
            Items.Strings = (
              'Comment'
              'Set Variable'
              'If'
              'Else If'
              'Else'
              'End'
              'MessageBox'
              'Display Dialog'
              'Hide Dialog'
              'Wizard Loop'
              'Terminate Install'
              'Reboot Computer'
              'Define Component'
              'Set Component State'
              'Get Component State'
              'Apply Changes'
              'Create Folder'
              'Convert Path'
              'Get Folder Location'
              'Get System Settings'
              'Check File Version'
              'Edit INI File'
              'Install Files'
              'Does File/Folder Exist'
              'Run Program'
              'Create Shortcut'
              'Read Registry'
              'Write Registry'
              'Delete Files'
              'Copy/Move Local Files'
              'Web Media Block'
              'Label'
              'GoTo Label'
              'Mathematics'
              'Read from Text File'
              'Write to Text File'
              'Get INI File Settings'
              '-----------oOo-----------')
            OnDblClick = ActionsDblClick
          end
        end
        object EditSplitter: TSplitter
          Align = alLeft
        end
        object script_panel: TPanel
          Align = alClient
          BevelOuter = bvNone
          object Label2: TLabel
            Align = alTop
            Caption = 'Script'
          end
          object Script: TListBox
            Align = alClient
            Style = lbOwnerDrawFixed
            ItemHeight = 16
            MultiSelect = True
            PopupMenu = ScriptPopup
            OnDblClick = ScriptDblClick
            OnMouseUp = ScriptMouseUp
            OnDragOver = ScriptDragOver
            OnDragDrop = ScriptDragDrop
            OnDrawItem = ScriptDrawItem
          end
        end
      end
      object TPage
        Caption = 'Code'
        object Label3: TLabel
          Left = 8
          Top = 8
          Caption = 'The script is edited in the Visual view.'
        end
      end
    end
  end
  object MainMenu: TMainMenu
    object File1: TMenuItem
      Caption = '&File'
      object NewProject1: TMenuItem
        Caption = '&New Project'
        OnClick = NewProject1Click
        object ProjectWizard1: TMenuItem
          Caption = 'Project &Wizard...'
          OnClick = ProjectWizard1Click
        end
        object Win32Application1: TMenuItem
          Caption = '&Win32 Application'
          OnClick = Win32Application1Click
        end
        object NETApplication1: TMenuItem
          Caption = '.&NET Application'
          OnClick = NETApplication1Click
        end
        object N14: TMenuItem
          Caption = '-'
        end
        object Other1: TMenuItem
          Caption = '&Other...'
          OnClick = Other1Click
        end
      end
      object OpenProject1: TMenuItem
        Caption = '&Open Project...'
        OnClick = OpenProject1Click
      end
      object Reopen: TMenuItem
        Caption = '&Reopen'
      end
      object SaveProject1: TMenuItem
        Caption = '&Save Project'
        OnClick = SaveProject1Click
      end
      object SaveProjectAs1: TMenuItem
        Caption = 'Save Project &As...'
        OnClick = SaveProjectAs1Click
      end
      object N1: TMenuItem
        Caption = '-'
      end
      object Exit1: TMenuItem
        Caption = 'E&xit'
        OnClick = Exit1Click
      end
    end
    object Edit1: TMenuItem
      Caption = '&Edit'
      object Cut1: TMenuItem
        Caption = 'Cu&t'
        OnClick = Cut1Click
      end
      object Copy1: TMenuItem
        Caption = '&Copy'
        OnClick = Copy1Click
      end
      object Paste1: TMenuItem
        Caption = '&Paste'
        OnClick = Paste1Click
      end
      object Delete1: TMenuItem
        Caption = '&Delete'
        OnClick = Delete1Click
      end
      object N2: TMenuItem
        Caption = '-'
      end
      object EditAction1: TMenuItem
        Caption = '&Edit Action...'
        OnClick = EditAction1Click
      end
      object N9: TMenuItem
        Caption = '-'
      end
      object MoveUo2: TMenuItem
        Caption = 'Move &Up'
        OnClick = MoveUo2Click
      end
      object MoveDown2: TMenuItem
        Caption = 'Move Do&wn'
        OnClick = MoveDown2Click
      end
      object N10: TMenuItem
        Caption = '-'
      end
      object CommentOutIn2: TMenuItem
        Caption = 'Comment &Out/In'
        OnClick = CommentOutIn2Click
      end
      object N12: TMenuItem
        Caption = '-'
      end
      object Find1: TMenuItem
        Caption = '&Find...'
        OnClick = Find1Click
      end
    end
    object View1: TMenuItem
      Caption = '&View'
      object Visual1: TMenuItem
        Caption = '&Visual'
        OnClick = Visual1Click
      end
      object Code1: TMenuItem
        Caption = '&Code'
        OnClick = Code1Click
      end
      object ProjectManager1: TMenuItem
        Caption = '&Project Manager'
        OnClick = ProjectManager1Click
      end
      object Layouts1: TMenuItem
        Caption = '&Layouts'
        object SaveCurrentLayout1: TMenuItem
          Caption = '&Save Current Layout...'
          OnClick = SaveCurrentLayout1Click
        end
        object Delete2: TMenuItem
          Caption = '&Delete...'
          OnClick = Delete2Click
        end
      end
    end
    object Project1: TMenuItem
      Caption = '&Project'
      object Compile1: TMenuItem
        Caption = '&Compile'
        OnClick = Compile1Click
      end
      object Build1: TMenuItem
        Caption = '&Build...'
        OnClick = Build1Click
      end
      object BatchBuild1: TMenuItem
        Caption = 'B&atch Build...'
        OnClick = BatchBuild1Click
      end
      object N3: TMenuItem
        Caption = '-'
      end
      object Options1: TMenuItem
        Caption = '&Options...'
        OnClick = Options1Click
      end
    end
    object Run1: TMenuItem
      Caption = '&Run'
      object Run2: TMenuItem
        Caption = '&Run'
        OnClick = Run2Click
      end
      object RunwithoutDebugging1: TMenuItem
        Caption = 'Run &without Debugging'
        OnClick = RunwithoutDebugging1Click
      end
      object N4: TMenuItem
        Caption = '-'
      end
      object Step1: TMenuItem
        Caption = '&Step'
        OnClick = Step1Click
      end
      object Reset1: TMenuItem
        Caption = 'R&eset'
        OnClick = Reset1Click
      end
      object N5: TMenuItem
        Caption = '-'
      end
      object AddWatch1: TMenuItem
        Caption = 'Add &Watch...'
        OnClick = AddWatch1Click
      end
      object AddBreakpoint1: TMenuItem
        Caption = 'Toggle &Breakpoint'
        OnClick = AddBreakpoint1Click
      end
      object N6: TMenuItem
        Caption = '-'
      end
      object Watches1: TMenuItem
        Caption = 'W&atches'
        OnClick = Watches1Click
      end
    end
    object ools1: TMenuItem
      Caption = '&Tools'
      object OpenBuildFolde1: TMenuItem
        Caption = 'Open &Build Folder'
        OnClick = OpenBuildFolde1Click
      end
      object StartDialogEditor1: TMenuItem
        Caption = 'Start &Dialog Editor'
        OnClick = StartDialogEditor1Click
      end
      object StartTranslator1: TMenuItem
        Caption = 'Start &Translator'
      end
      object N13: TMenuItem
        Caption = '-'
      end
      object DialogSampler1: TMenuItem
        Caption = 'Dialog &Sampler'
        object Classic1: TMenuItem
          Caption = '&Classic'
          OnClick = Classic1Click
        end
        object Modern1: TMenuItem
          Caption = '&Modern'
          OnClick = Modern1Click
        end
        object Attractive1: TMenuItem
          Caption = '&Attractive'
          OnClick = Attractive1Click
        end
        object Impact1: TMenuItem
          Caption = '&Impact'
          OnClick = Impact1Click
        end
        object itaniumDialogSampler1: TMenuItem
          Caption = '&Titanium'
          OnClick = itaniumDialogSampler1Click
        end
        object EmeraldDialogSampler1: TMenuItem
          Caption = '&Emerald'
        end
      end
      object N11: TMenuItem
        Caption = '-'
      end
      object PlugIns1: TMenuItem
        Caption = '&Plug-Ins...'
        OnClick = PlugIns1Click
      end
      object N15: TMenuItem
        Caption = '-'
      end
      object Options2: TMenuItem
        Caption = '&Options...'
        OnClick = Options2Click
      end
    end
    object Help1: TMenuItem
      Caption = '&Help'
      object Contents1: TMenuItem
        Caption = '&Contents'
      end
      object N16: TMenuItem
        Caption = '-'
      end
      object InstallAwareontheWeb1: TMenuItem
        Caption = 'On the &Web'
      end
      object Licensing1: TMenuItem
        Caption = '&Licensing'
      end
      object Feedback1: TMenuItem
        Caption = '&Feedback'
      end
      object N17: TMenuItem
        Caption = '-'
      end
      object About1: TMenuItem
        Caption = '&About...'
        OnClick = About1Click
      end
    end
  end
  object ScriptPopup: TPopupMenu
    object Cut2: TMenuItem
      Caption = 'Cu&t'
      OnClick = Cut1Click
    end
    object Copy2: TMenuItem
      Caption = '&Copy'
      OnClick = Copy1Click
    end
    object Paste2: TMenuItem
      Caption = '&Paste'
      OnClick = Paste1Click
    end
    object Delete3: TMenuItem
      Caption = '&Delete'
      OnClick = Delete1Click
    end
    object N7: TMenuItem
      Caption = '-'
    end
    object MoveUo1: TMenuItem
      Caption = 'Move &Up'
      OnClick = MoveUo2Click
    end
    object MoveDown1: TMenuItem
      Caption = 'Move Do&wn'
      OnClick = MoveDown2Click
    end
    object N8: TMenuItem
      Caption = '-'
    end
    object CommentOutIn1: TMenuItem
      Caption = 'Comment &Out/In'
      OnClick = CommentOutIn2Click
    end
  end
  object ImageList: TImageList
  end
  object OpenProject: TOpenDialog
    Filter = 'Projects (*.mpr)|*.mpr|All files (*.*)|*.*'
    DefaultExt = 'mpr'
    Options = [ofHideReadOnly, ofFileMustExist, ofEnableSizing]
  end
  object SaveProject: TSaveDialog
    Filter = 'Projects (*.mpr)|*.mpr|All files (*.*)|*.*'
    DefaultExt = 'mpr'
    Options = [ofOverwritePrompt, ofHideReadOnly, ofEnableSizing]
  end
  object FindDialog: TFindDialog
    Options = [frDown]
    OnFind = FindDialogFind
  end
  object NewShowTimer: TTimer
    Enabled = False
    OnTimer = NewShowTimerTimer
  end
  object TimerMaximize: TTimer
    Enabled = False
  end
end
