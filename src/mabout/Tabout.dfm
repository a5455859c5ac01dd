object about: Tabout
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'about'
  ClientWidth = 353
  ClientHeight = 305
  Position = poScreenCenter
  OnShow = FormShow
  OnClose = FormClose
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
    OnClick = Label1Click
  end
  object Label2: TLabel
    Left = 8
    Top = 24
    Caption = 'Label2:'
    OnClick = Label2Click
  end
  object Label3: TLabel
    Left = 8
    Top = 40
    Caption = 'Label3:'
    OnClick = Label3Click
  end
  object Bevel1: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label4: TLabel
    Left = 8
    Top = 56
    Caption = 'Label4:'
    OnClick = Label4Click
  end
  object Image1: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label5: TLabel
    Left = 8
    Top = 72
    Caption = 'Label5:'
    OnClick = Label5Click
  end
  object Image: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Panel: TPanel
    Left = 8
    Top = 88
    Width = 337
    Height = 41
  end
  object Label6: TLabel
    Left = 8
    Top = 136
    Caption = 'Label6:'
  end
  object Label7: TLabel
    Left = 8
    Top = 152
    Caption = 'Label7:'
  end
  object Label8: TLabel
    Left = 8
    Top = 168
    Caption = 'Label8:'
  end
  object Label9: TLabel
    Left = 8
    Top = 184
    Caption = 'Label9:'
  end
  object Label10: TLabel
    Left = 8
    Top = 200
    Caption = 'Label10:'
  end
  object Label11: TLabel
    Left = 8
    Top = 216
    Caption = 'Label11:'
  end
  object Label12: TLabel
    Left = 8
    Top = 232
    Caption = 'Label12:'
  end
  object Label13: TLabel
    Left = 8
    Top = 248
    Caption = 'Label13:'
  end
  object BitBtn1: TBitBtn
    Left = 273
    Top = 272
    Width = 75
    Height = 25
    Kind = bkOK
    OnClick = BitBtn1Click
  end
end
