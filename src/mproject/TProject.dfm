object Project: TProject
  Left = 40
  Top = 120
  BorderStyle = bsSizeToolWin
  Caption = 'Project Manager'
  DragKind = dkDock
  ClientWidth = 220
  ClientHeight = 300
  Position = poDesigned
  OnCreate = FormCreate
  OnClose = FormClose
  object Tree: TTreeView
    Align = alClient
    Items.Strings = (
      'Project'
      ' Script'
      ' Dialogs'
      ' Support Files')
    PopupMenu = PopupMenu
    RightClickSelect = True
    MultiSelect = True
    ReadOnly = True
    OnDblClick = TreeDblClick
    OnKeyUp = TreeKeyUp
  end
  object ImageList: TImageList
  end
  object OpenDialog: TOpenDialog
    Filter = 'Setup scripts (*.mia)|*.mia|All files (*.*)|*.*'
    Options = [ofHideReadOnly, ofFileMustExist, ofEnableSizing]
    Title = 'Change Script'
  end
  object SaveDialog: TSaveDialog
    DefaultExt = 'mia'
    Filter = 'Setup scripts (*.mia)|*.mia'
    Options = [ofOverwritePrompt, ofHideReadOnly, ofEnableSizing]
    Title = 'Save Script As'
  end
  object OpenDialogSupport: TOpenDialog
    Filter = 'All files (*.*)|*.*'
    Options = [ofHideReadOnly, ofAllowMultiSelect, ofFileMustExist, ofEnableSizing]
    Title = 'Add Support Files'
  end
  object PopupMenu: TPopupMenu
    OnPopup = PopupMenuPopup
    object SaveProjectAs1: TMenuItem
      Caption = 'Save Project &As...'
      OnClick = SaveProjectAs1Click
    end
    object N1: TMenuItem
      Caption = '-'
    end
    object SaveScriptAs1: TMenuItem
      Caption = 'Save &Script As...'
      OnClick = SaveScriptAs1Click
    end
    object ChangeScript1: TMenuItem
      Caption = '&Change Script...'
      OnClick = ChangeScript1Click
    end
    object N2: TMenuItem
      Caption = '-'
    end
    object AddDialogstoProject1: TMenuItem
      Caption = 'Add &Dialogs to Project...'
      OnClick = AddDialogstoProject1Click
    end
    object RemoveDialog1: TMenuItem
      Caption = '&Remove Dialogs'
      OnClick = RemoveDialog1Click
    end
    object N3: TMenuItem
      Caption = '-'
    end
    object AddFilestoProject1: TMenuItem
      Caption = 'Add &Files to Project...'
      OnClick = AddFilestoProject1Click
    end
    object RemoveFiles1: TMenuItem
      Caption = 'Re&move Files'
      OnClick = RemoveFiles1Click
    end
    object ProjectOptions1: TMenuItem
      Caption = 'Project &Options...'
      OnClick = ProjectOptions1Click
    end
  end
end
