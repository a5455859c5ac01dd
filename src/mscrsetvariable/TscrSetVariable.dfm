object scrSetVariable: TscrSetVariable
  BorderStyle = bsDialog
  Caption = 'Set Variable'
  ClientWidth = 377
  ClientHeight = 141
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Variable:'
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
    Caption = 'V&alue:'
  end
  object Value: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 108
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 2
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 108
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 3
  end
end
