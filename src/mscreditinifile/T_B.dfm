object _B: T_B
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_B'
  ClientWidth = 353
  ClientHeight = 313
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object FilePath: TEdit
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = 'Label2:'
  end
  object Action: TComboBox
    Left = 8
    Top = 68
    Width = 337
    Height = 21
  end
  object Label3: TLabel
    Left = 8
    Top = 96
    Caption = 'Label3:'
  end
  object Section: TEdit
    Left = 8
    Top = 112
    Width = 337
    Height = 21
  end
  object Label4: TLabel
    Left = 8
    Top = 140
    Caption = 'Label4:'
  end
  object Key: TEdit
    Left = 8
    Top = 156
    Width = 337
    Height = 21
  end
  object Label5: TLabel
    Left = 8
    Top = 184
    Caption = 'Label5:'
  end
  object Value: TEdit
    Left = 8
    Top = 200
    Width = 337
    Height = 21
  end
  object Label6: TLabel
    Left = 8
    Top = 228
    Caption = 'Label6:'
  end
  object FileName: TEdit
    Left = 8
    Top = 244
    Width = 337
    Height = 21
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 280
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 280
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
