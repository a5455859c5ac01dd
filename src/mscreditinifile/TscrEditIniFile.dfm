object scrEditIniFile: TscrEditIniFile
  BorderStyle = bsDialog
  Caption = 'Edit INI File'
  ClientWidth = 377
  ClientHeight = 233
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Folder of the INI file:'
  end
  object FilePath: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label6: TLabel
    Left = 8
    Top = 52
    Caption = 'INI file &name:'
  end
  object FileName: TEdit
    Left = 8
    Top = 68
    Width = 233
    Height = 21
    TabOrder = 1
  end
  object Label2: TLabel
    Left = 248
    Top = 52
    Caption = '&Action:'
  end
  object Action: TComboBox
    Left = 248
    Top = 68
    Width = 121
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Write value'
      'Delete value'
      'Delete section')
    TabOrder = 2
  end
  object Label3: TLabel
    Left = 8
    Top = 96
    Caption = '&Section:'
  end
  object Section: TEdit
    Left = 8
    Top = 112
    Width = 361
    Height = 21
    TabOrder = 3
  end
  object Label4: TLabel
    Left = 8
    Top = 140
    Caption = '&Key:'
  end
  object Key: TEdit
    Left = 8
    Top = 156
    Width = 177
    Height = 21
    TabOrder = 4
  end
  object Label5: TLabel
    Left = 192
    Top = 140
    Caption = '&Value:'
  end
  object Value: TEdit
    Left = 192
    Top = 156
    Width = 177
    Height = 21
    TabOrder = 5
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 200
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 6
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 200
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 7
  end
end
