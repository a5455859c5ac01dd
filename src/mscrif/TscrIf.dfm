object scrIf: TscrIf
  BorderStyle = bsDialog
  Caption = 'If'
  ClientWidth = 377
  ClientHeight = 209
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
  object notCheck: TCheckBox
    Left = 8
    Top = 52
    Width = 361
    Height = 17
    Caption = '&Not (the condition holds when the comparison fails)'
    TabOrder = 1
  end
  object Label2: TLabel
    Left = 8
    Top = 76
    Caption = '&Comparison:'
  end
  object Comparison: TComboBox
    Left = 8
    Top = 92
    Width = 361
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Equals'
      'Contains'
      'Greater Than')
    TabOrder = 2
  end
  object Label3: TLabel
    Left = 8
    Top = 120
    Caption = 'Compare &with value:'
  end
  object CompareWith: TEdit
    Left = 8
    Top = 136
    Width = 361
    Height = 21
    TabOrder = 3
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 176
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 4
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 176
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 5
  end
end
