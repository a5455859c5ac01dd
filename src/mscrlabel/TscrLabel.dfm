object scrLabel: TscrLabel
  BorderStyle = bsDialog
  Caption = 'Label'
  ClientWidth = 377
  ClientHeight = 97
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Label name:'
  end
  object eLabel: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 64
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 1
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 64
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 2
  end
end
