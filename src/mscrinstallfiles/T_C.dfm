object _C: T_C
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_C'
  ClientWidth = 353
  ClientHeight = 501
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Source: TEdit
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
  object Target: TEdit
    Left = 8
    Top = 68
    Width = 337
    Height = 21
  end
  object Recursive: TCheckBox
    Left = 8
    Top = 96
    Width = 337
    Height = 17
    Caption = 'Recursive'
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 118
    Width = 337
    Height = 41
  end
  object ReadOnly: TCheckBox
    Left = 8
    Top = 166
    Width = 337
    Height = 17
    Caption = 'Read Only'
  end
  object Hidden: TCheckBox
    Left = 8
    Top = 188
    Width = 337
    Height = 17
    Caption = 'Hidden'
  end
  object System: TCheckBox
    Left = 8
    Top = 210
    Width = 337
    Height = 17
    Caption = 'System'
  end
  object GroupBox2: TGroupBox
    Left = 8
    Top = 232
    Width = 337
    Height = 41
  end
  object Vital: TCheckBox
    Left = 8
    Top = 280
    Width = 337
    Height = 17
    Caption = 'Vital'
  end
  object Checksum: TCheckBox
    Left = 8
    Top = 302
    Width = 337
    Height = 17
    Caption = 'Checksum'
  end
  object SelfReg: TCheckBox
    Left = 8
    Top = 324
    Width = 337
    Height = 17
    Caption = 'Self Reg'
  end
  object GroupBox3: TGroupBox
    Left = 8
    Top = 346
    Width = 337
    Height = 41
  end
  object Shared: TCheckBox
    Left = 8
    Top = 394
    Width = 337
    Height = 17
    Caption = 'Shared'
  end
  object Permanent: TCheckBox
    Left = 8
    Top = 416
    Width = 337
    Height = 17
    Caption = 'Permanent'
  end
  object Overwrite: TCheckBox
    Left = 8
    Top = 438
    Width = 337
    Height = 17
    Caption = 'Overwrite'
  end
  object Button1: TButton
    Left = 113
    Top = 468
    Width = 75
    Height = 25
    Caption = 'Button1'
    OnClick = Button1Click
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 468
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 468
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object OpenDialog: TOpenDialog
  end
end
