object scrDefineComponent: TscrDefineComponent
  BorderStyle = bsDialog
  Caption = 'Define Component'
  ClientWidth = 377
  ClientHeight = 229
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Component &name:'
  end
  object ComponentName: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Selection: TCheckBox
    Left = 8
    Top = 52
    Width = 361
    Height = 17
    Caption = '&Selected by default'
    TabOrder = 1
  end
  object Label2: TLabel
    Left = 8
    Top = 76
    Caption = '&Description:'
  end
  object Description: TMemo
    Left = 8
    Top = 92
    Width = 361
    Height = 89
    ScrollBars = ssVertical
    TabOrder = 2
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 196
    Width = 75
    Height = 25
    Kind = bkOK
    TabOrder = 3
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 196
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 4
  end
end
