object scrCreateShortcut: TscrCreateShortcut
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Create Shortcut'
  ClientWidth = 353
  ClientHeight = 445
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Target: TEdit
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
  object Source: TEdit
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
  object Params: TEdit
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
  object Startup: TEdit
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
  object Description: TEdit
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
  object IconPath: TEdit
    Left = 8
    Top = 244
    Width = 337
    Height = 21
  end
  object Label7: TLabel
    Left = 8
    Top = 272
    Caption = 'Label7:'
  end
  object IconIndex: TEdit
    Left = 8
    Top = 288
    Width = 337
    Height = 21
  end
  object Label8: TLabel
    Left = 8
    Top = 316
    Caption = 'Label8:'
  end
  object WindowSize: TComboBox
    Left = 8
    Top = 332
    Width = 337
    Height = 21
  end
  object Label9: TLabel
    Left = 8
    Top = 360
    Caption = 'Label9:'
  end
  object Location: TEdit
    Left = 8
    Top = 376
    Width = 337
    Height = 21
  end
  object BitBtn1: TBitBtn
    Left = 113
    Top = 412
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 193
    Top = 412
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object Button1: TButton
    Left = 273
    Top = 412
    Width = 75
    Height = 25
    Caption = 'Button1'
    OnClick = Button1Click
  end
  object OpenDialog: TOpenDialog
  end
end
