object scrLocalFiles: TscrLocalFiles
  BorderStyle = bsDialog
  Caption = 'Copy/Move Local Files'
  ClientWidth = 377
  ClientHeight = 165
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Source folder:'
  end
  object SourceFolder: TEdit
    Left = 8
    Top = 24
    Width = 233
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 248
    Top = 8
    Caption = 'Source f&iles:'
  end
  object SourceFiles: TEdit
    Left = 248
    Top = 24
    Width = 121
    Height = 21
    TabOrder = 1
  end
  object Label3: TLabel
    Left = 8
    Top = 52
    Caption = '&Target folder:'
  end
  object TargetFolder: TEdit
    Left = 8
    Top = 68
    Width = 233
    Height = 21
    TabOrder = 2
  end
  object Label4: TLabel
    Left = 248
    Top = 52
    Caption = 'Target fi&les:'
  end
  object TargetFiles: TEdit
    Left = 248
    Top = 68
    Width = 121
    Height = 21
    TabOrder = 3
  end
  object CopyFiles: TRadioButton
    Left = 8
    Top = 100
    Width = 120
    Height = 17
    Caption = '&Copy'
    TabOrder = 4
  end
  object MoveFiles: TRadioButton
    Left = 136
    Top = 100
    Width = 120
    Height = 17
    Caption = '&Move'
    TabOrder = 5
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 132
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 6
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 132
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 7
  end
end
