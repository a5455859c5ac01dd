object _O: T_O
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_O'
  ClientWidth = 353
  ClientHeight = 131
  Position = poScreenCenter
  object Image2: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object CD: TCheckBox
    Left = 8
    Top = 8
    Width = 337
    Height = 17
    Caption = 'CD'
  end
  object Image1: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object SFX: TCheckBox
    Left = 8
    Top = 30
    Width = 337
    Height = 17
    Caption = 'SFX'
  end
  object Image4: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Web: TCheckBox
    Left = 8
    Top = 52
    Width = 337
    Height = 17
    Caption = 'Web'
  end
  object Label1: TLabel
    Left = 8
    Top = 74
    Caption = 'Label1:'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 98
    Width = 75
    Height = 25
    Kind = bkOK
    OnClick = BitBtn1Click
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 98
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
