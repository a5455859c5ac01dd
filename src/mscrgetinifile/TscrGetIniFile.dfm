object scrGetIniFile: TscrGetIniFile
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Get Ini File'
  ClientWidth = 353
  ClientHeight = 225
  Position = poScreenCenter
  OnShow = FormShow
  object Label3: TLabel
    Left = 8
    Top = 8
    Caption = 'Label3:'
  end
  object Label4: TLabel
    Left = 8
    Top = 24
    Caption = 'Label4:'
  end
  object Label6: TLabel
    Left = 8
    Top = 40
    Caption = 'Label6:'
  end
  object Section: TEdit
    Left = 8
    Top = 56
    Width = 337
    Height = 21
  end
  object Key: TEdit
    Left = 8
    Top = 84
    Width = 337
    Height = 21
  end
  object FileName: TEdit
    Left = 8
    Top = 112
    Width = 337
    Height = 21
  end
  object Label1: TLabel
    Left = 8
    Top = 140
    Caption = 'Label1:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 156
    Width = 337
    Height = 21
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 192
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 192
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
