object scrGetINI: TscrGetIniFile
  BorderStyle = bsDialog
  Caption = 'Get INI File Settings'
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
  object Label6: TLabel
    Left = 8
    Top = 52
    Caption = '&INI file:'
  end
  object FileName: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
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
    TabOrder = 2
  end
  object Label4: TLabel
    Left = 8
    Top = 140
    Caption = '&Key:'
  end
  object Key: TEdit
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
