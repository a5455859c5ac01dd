object scrFileFolderExist: TscrFileFolderExist
  BorderStyle = bsDialog
  Caption = 'Does File/Folder Exist'
  ClientWidth = 377
  ClientHeight = 165
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Variable to take the result (TRUE or FALSE):'
  end
  object Variable: TComboBox
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = '&Path:'
  end
  object Path: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object CheckFile: TRadioButton
    Left = 8
    Top = 100
    Width = 160
    Height = 17
    Caption = 'Check for a &file'
    TabOrder = 2
  end
  object CheckFolder: TRadioButton
    Left = 176
    Top = 100
    Width = 160
    Height = 17
    Caption = 'Check for a f&older'
    TabOrder = 3
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 132
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 4
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 132
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 5
  end
end
