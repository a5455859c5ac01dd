object scrDeleteFiles: TscrDeleteFiles
  BorderStyle = bsDialog
  Caption = 'Delete Files'
  ClientWidth = 377
  ClientHeight = 169
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Folder:'
  end
  object Folder: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = 'F&iles (wildcards allowed):'
  end
  object Files: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object Installing: TCheckBox
    Left = 8
    Top = 100
    Width = 160
    Height = 17
    Caption = 'When i&nstalling'
    TabOrder = 2
  end
  object Uninstalling: TCheckBox
    Left = 176
    Top = 100
    Width = 160
    Height = 17
    Caption = 'When &uninstalling'
    TabOrder = 3
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 136
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 4
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 136
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 5
  end
end
