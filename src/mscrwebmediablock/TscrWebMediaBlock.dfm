object scrWebMediaBlock: TscrWebMediaBlock
  BorderStyle = bsDialog
  Caption = 'Web Media Block'
  ClientWidth = 377
  ClientHeight = 217
  Position = poScreenCenter
  OnShow = FormShow
  object Image1: TImage
    Left = 8
    Top = 8
    Width = 32
    Height = 32
  end
  object Label1: TLabel
    WordWrap = True
    Left = 48
    Top = 8
    Width = 321
    Height = 45
    Caption = 'Files installed after this line are downloaded from the web media block named here. Leave the name empty for content shipped with the setup.'
  end
  object Bevel1: TBevel
    Left = 8
    Top = 58
    Width = 361
    Height = 2
  end
  object Label2: TLabel
    Left = 8
    Top = 68
    Caption = '&Block name:'
  end
  object BlockName: TEdit
    Left = 8
    Top = 84
    Width = 361
    Height = 21
    TabOrder = 0
    OnChange = BlockNameChange
  end
  object DownURLText: TLabel
    Left = 8
    Top = 112
    Caption = '&Download URL:'
  end
  object DownURL: TEdit
    Left = 8
    Top = 128
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object Skip: TCheckBox
    Left = 8
    Top = 156
    Width = 361
    Height = 17
    Caption = '&Exclude from the build'
    TabOrder = 2
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 184
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 3
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 184
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 4
  end
end
