object scrWriteRegistry: TscrWriteRegistry
  BorderStyle = bsDialog
  Caption = 'Write Registry'
  ClientWidth = 377
  ClientHeight = 249
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Operation:'
  end
  object Operation: TComboBox
    Left = 8
    Top = 24
    Width = 177
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Write value'
      'Delete value'
      'Delete key')
    TabOrder = 0
  end
  object Label4: TLabel
    Left = 192
    Top = 8
    Caption = '&Root key:'
  end
  object Root: TComboBox
    Left = 192
    Top = 24
    Width = 177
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
    Top = 52
    Caption = '&Key:'
  end
  object Key: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 2
  end
  object Label3: TLabel
    Left = 8
    Top = 96
    Caption = 'Value &name (empty for the default value):'
  end
  object Value: TEdit
    Left = 8
    Top = 112
    Width = 361
    Height = 21
    TabOrder = 3
  end
  object Label5: TLabel
    Left = 8
    Top = 140
    Caption = '&Data:'
  end
  object Data: TEdit
    Left = 8
    Top = 156
    Width = 361
    Height = 21
    TabOrder = 4
  end
  object asString: TRadioButton
    Left = 8
    Top = 188
    Width = 160
    Height = 17
    Caption = 'As &string'
    TabOrder = 5
  end
  object asInteger: TRadioButton
    Left = 176
    Top = 188
    Width = 160
    Height = 17
    Caption = 'As &integer'
    TabOrder = 6
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 216
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 7
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 216
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 8
  end
end
