object Project: TProject
  Left = 200
  Top = 120
  BorderStyle = bsSizeToolWin
  Caption = 'Project Manager'
  DragKind = dkDock
  ClientWidth = 353
  ClientHeight = 177
  Position = poScreenCenter
  OnCreate = FormCreate
  OnClose = FormClose
  object Tree: TTreeView
    Left = 8
    Top = 8
    Width = 337
    Height = 121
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
  end
  object SaveDialog: TSaveDialog
  end
  object OpenDialogSupport: TOpenDialog
  end
  object PopupMenu: TPopupMenu
    OnPopup = PopupMenuPopup
    object SaveProjectAs1: TMenuItem
      Caption = 'Save Project As'
      OnClick = SaveProjectAs1Click
    end
    object N1: TMenuItem
      Caption = '-'
    end
    object SaveScriptAs1: TMenuItem
      Caption = 'Save Script As'
      OnClick = SaveScriptAs1Click
    end
    object ChangeScript1: TMenuItem
      Caption = 'Change Script'
      OnClick = ChangeScript1Click
    end
    object N2: TMenuItem
      Caption = '-'
    end
    object AddDialogstoProject1: TMenuItem
      Caption = 'Add Dialogs to Project'
      OnClick = AddDialogstoProject1Click
    end
    object RemoveDialog1: TMenuItem
      Caption = 'Remove Dialog'
      OnClick = RemoveDialog1Click
    end
    object N3: TMenuItem
      Caption = '-'
    end
    object AddFilestoProject1: TMenuItem
      Caption = 'Add Files to Project'
      OnClick = AddFilestoProject1Click
    end
    object RemoveFiles1: TMenuItem
      Caption = 'Remove Files'
      OnClick = RemoveFiles1Click
    end
    object ProjectOptions1: TMenuItem
      Caption = 'Project Options'
      OnClick = ProjectOptions1Click
    end
  end
end
