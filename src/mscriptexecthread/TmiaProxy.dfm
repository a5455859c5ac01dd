object miaProxy: TmiaProxy
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'miaProxy'
  ClientWidth = 353
  ClientHeight = 217
  Position = poScreenCenter
  OnShow = FormShow
  object Image1: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 24
    Width = 337
    Height = 41
  end
  object Label2: TLabel
    Left = 8
    Top = 72
    Caption = 'Label2:'
  end
  object Server: TEdit
    Left = 8
    Top = 88
    Width = 337
    Height = 21
  end
  object Label3: TLabel
    Left = 8
    Top = 116
    Caption = 'Label3:'
  end
  object Port: TEdit
    Left = 8
    Top = 132
    Width = 337
    Height = 21
  end
  object Image2: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label4: TLabel
    Left = 8
    Top = 160
    Caption = 'Label4:'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 184
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 184
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
