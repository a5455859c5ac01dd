object BatchBuild: TBatchBuild
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Batch Build'
  ClientWidth = 321
  ClientHeight = 161
  Position = poScreenCenter
  object Label1: TLabel
    Left = 8
    Top = 8
    Width = 305
    Height = 13
    Caption = 'Build the project for each deployment type checked:'
  end
  object Image2: TImage
    Left = 16
    Top = 32
    Width = 24
    Height = 24
  end
  object CD: TCheckBox
    Left = 48
    Top = 36
    Width = 265
    Height = 17
    Caption = 'Uncompressed directory layout'
    Checked = True
  end
  object Image1: TImage
    Left = 16
    Top = 64
    Width = 24
    Height = 24
  end
  object SFX: TCheckBox
    Left = 48
    Top = 68
    Width = 265
    Height = 17
    Caption = 'Compressed single self-installing EXE'
  end
  object Image4: TImage
    Left = 16
    Top = 96
    Width = 24
    Height = 24
  end
  object Web: TCheckBox
    Left = 48
    Top = 100
    Width = 265
    Height = 17
    Caption = 'Compressed web-based EXE'
  end
  object BitBtn1: TBitBtn
    Left = 158
    Top = 129
    Width = 75
    Height = 25
    Caption = '&Build'
    Default = True
    OnClick = BitBtn1Click
  end
  object BitBtn2: TBitBtn
    Left = 238
    Top = 129
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
