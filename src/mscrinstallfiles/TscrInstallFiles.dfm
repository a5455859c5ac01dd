object scrInstallFiles: TscrInstallFiles
  BorderStyle = bsDialog
  Caption = 'Install Files'
  ClientWidth = 377
  ClientHeight = 257
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Source files (wildcards allowed):'
  end
  object Source: TEdit
    Left = 8
    Top = 24
    Width = 329
    Height = 21
    TabOrder = 0
  end
  object Button1: TButton
    Left = 344
    Top = 23
    Width = 25
    Height = 23
    Caption = '...'
    TabOrder = 1
    OnClick = Button1Click
  end
  object Recursive: TCheckBox
    Left = 8
    Top = 52
    Width = 361
    Height = 17
    Caption = 'Include su&bfolders'
    TabOrder = 2
  end
  object Label2: TLabel
    Left = 8
    Top = 76
    Caption = '&Install to folder:'
  end
  object Target: TEdit
    Left = 8
    Top = 92
    Width = 361
    Height = 21
    TabOrder = 3
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 124
    Width = 110
    Height = 89
    Caption = 'Attributes'
    TabOrder = 4
    object ReadOnly: TCheckBox
      Left = 8
      Top = 20
      Width = 98
      Height = 17
      Caption = '&Read-only'
      TabOrder = 0
    end
    object Hidden: TCheckBox
      Left = 8
      Top = 42
      Width = 98
      Height = 17
      Caption = '&Hidden'
      TabOrder = 1
    end
    object System: TCheckBox
      Left = 8
      Top = 64
      Width = 98
      Height = 17
      Caption = 'S&ystem'
      TabOrder = 2
    end
  end
  object GroupBox2: TGroupBox
    Left = 124
    Top = 124
    Width = 110
    Height = 89
    Caption = 'Installation'
    TabOrder = 5
    object Vital: TCheckBox
      Left = 8
      Top = 20
      Width = 98
      Height = 17
      Caption = '&Vital'
      TabOrder = 0
    end
    object Checksum: TCheckBox
      Left = 8
      Top = 42
      Width = 98
      Height = 17
      Caption = '&Checksum'
      TabOrder = 1
    end
    object SelfReg: TCheckBox
      Left = 8
      Top = 64
      Width = 98
      Height = 17
      Caption = 'Self-re&gister'
      TabOrder = 2
    end
  end
  object GroupBox3: TGroupBox
    Left = 240
    Top = 124
    Width = 129
    Height = 89
    Caption = 'Updates'
    TabOrder = 6
    object Shared: TCheckBox
      Left = 8
      Top = 20
      Width = 117
      Height = 17
      Caption = 'Sh&ared'
      TabOrder = 0
    end
    object Permanent: TCheckBox
      Left = 8
      Top = 42
      Width = 117
      Height = 17
      Caption = '&Permanent'
      TabOrder = 1
    end
    object Overwrite: TCheckBox
      Left = 8
      Top = 64
      Width = 117
      Height = 17
      Caption = '&Never overwrite'
      TabOrder = 2
    end
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 224
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 7
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 224
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 8
  end
  object OpenDialog: TOpenDialog
    Title = 'Source File'
  end
end
