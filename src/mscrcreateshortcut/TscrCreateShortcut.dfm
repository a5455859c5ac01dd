object scrCreateShortcut: TscrCreateShortcut
  BorderStyle = bsDialog
  Caption = 'Create Shortcut'
  ClientWidth = 377
  ClientHeight = 321
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Target (file the shortcut opens):'
  end
  object Target: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = 'Shortcut &name:'
  end
  object Source: TEdit
    Left = 8
    Top = 68
    Width = 177
    Height = 21
    TabOrder = 1
  end
  object Label9: TLabel
    Left = 192
    Top = 52
    Caption = 'Create in &folder:'
  end
  object Location: TEdit
    Left = 192
    Top = 68
    Width = 177
    Height = 21
    TabOrder = 2
  end
  object Label5: TLabel
    Left = 8
    Top = 96
    Caption = '&Description:'
  end
  object Description: TEdit
    Left = 8
    Top = 112
    Width = 361
    Height = 21
    TabOrder = 3
  end
  object Label3: TLabel
    Left = 8
    Top = 140
    Caption = '&Parameters:'
  end
  object Params: TEdit
    Left = 8
    Top = 156
    Width = 177
    Height = 21
    TabOrder = 4
  end
  object Label4: TLabel
    Left = 192
    Top = 140
    Caption = '&Start in:'
  end
  object Startup: TEdit
    Left = 192
    Top = 156
    Width = 177
    Height = 21
    TabOrder = 5
  end
  object Label6: TLabel
    Left = 8
    Top = 184
    Caption = '&Icon file:'
  end
  object IconPath: TEdit
    Left = 8
    Top = 200
    Width = 257
    Height = 21
    TabOrder = 6
  end
  object Button1: TButton
    Left = 272
    Top = 199
    Width = 25
    Height = 23
    Caption = '...'
    TabOrder = 7
    OnClick = Button1Click
  end
  object Label7: TLabel
    Left = 304
    Top = 184
    Caption = 'Icon inde&x:'
  end
  object IconIndex: TEdit
    Left = 304
    Top = 200
    Width = 65
    Height = 21
    TabOrder = 8
  end
  object Label8: TLabel
    Left = 8
    Top = 228
    Caption = '&Run:'
  end
  object WindowSize: TComboBox
    Left = 8
    Top = 244
    Width = 177
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Normal window'
      'Minimized'
      'Maximized')
    TabOrder = 9
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 288
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 10
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 288
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 11
  end
  object OpenDialog: TOpenDialog
    Filter = 'Icons (*.ico;*.exe;*.dll)|*.ico;*.exe;*.dll|All files (*.*)|*.*'
    Title = 'Icon File'
  end
end
