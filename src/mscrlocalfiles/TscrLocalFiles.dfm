object scrLocalFiles: TscrLocalFiles
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Local Files'
  ClientWidth = 353
  ClientHeight = 269
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object SourceFolder: TEdit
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
  object SourceFiles: TEdit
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
  object TargetFolder: TEdit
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
  object TargetFiles: TEdit
    Left = 8
    Top = 156
    Width = 337
    Height = 21
  end
  object CopyFiles: TRadioButton
    Left = 8
    Top = 184
    Width = 337
    Height = 17
    Caption = 'Copy Files'
  end
  object MoveFiles: TRadioButton
    Left = 8
    Top = 206
    Width = 337
    Height = 17
    Caption = 'Move Files'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 236
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 236
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
