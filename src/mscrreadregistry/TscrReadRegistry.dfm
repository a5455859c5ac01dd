object scrReadRegistry: TscrReadRegistry
  BorderStyle = bsDialog
  Caption = 'Read Registry'
  ClientWidth = 377
  ClientHeight = 229
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Variable to take the value:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label4: TLabel
    Left = 8
    Top = 52
    Caption = '&Root key:'
  end
  object Root: TComboBox
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'HKEY_CLASSES_ROOT'
      'HKEY_CURRENT_USER'
      'HKEY_LOCAL_MACHINE'
      'HKEY_USERS'
      'HKEY_CURRENT_CONFIG')
    TabOrder = 1
  end
  object Label2: TLabel
    Left = 8
    Top = 96
    Caption = '&Key:'
  end
  object Key: TEdit
    Left = 8
    Top = 112
    Width = 361
    Height = 21
    TabOrder = 2
  end
  object Label3: TLabel
    Left = 8
    Top = 140
    Caption = 'Value &name (empty for the default value):'
  end
  object Value: TEdit
    Left = 8
    Top = 156
    Width = 361
    Height = 21
    TabOrder = 3
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 196
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 4
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 196
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 5
  end
end
