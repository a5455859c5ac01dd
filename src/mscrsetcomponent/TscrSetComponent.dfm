object scrSetComponent: TscrSetComponent
  BorderStyle = bsDialog
  Caption = 'Set Component State'
  ClientWidth = 377
  ClientHeight = 121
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
    Caption = '&Select the component (clear to deselect it)'
    TabOrder = 1
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 88
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 2
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 88
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 3
  end
end
