object scrWebMediaBlock: TscrWebMediaBlock
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Web Media Block'
  ClientWidth = 353
  ClientHeight = 175
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Image1: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Bevel1: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label2: TLabel
    Left = 8
    Top = 24
    Caption = 'Label2:'
  end
  object BlockName: TEdit
    Left = 8
    Top = 40
    Width = 337
    Height = 21
    OnChange = BlockNameChange
  end
  object DownURLText: TLabel
    Left = 8
    Top = 68
    Caption = 'Down URLText:'
  end
  object DownURL: TEdit
    Left = 8
    Top = 84
    Width = 337
    Height = 21
  end
  object Skip: TCheckBox
    Left = 8
    Top = 112
    Width = 337
    Height = 17
    Caption = 'Skip'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 142
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 142
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
