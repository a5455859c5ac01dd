object scrMathematics: TscrMathematics
  BorderStyle = bsDialog
  Caption = 'Mathematics'
  ClientWidth = 377
  ClientHeight = 141
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&First operand:'
  end
  object Operand1: TEdit
    Left = 8
    Top = 24
    Width = 145
    Height = 21
    TabOrder = 0
  end
  object Label3: TLabel
    Left = 160
    Top = 8
    Caption = '&Operation:'
  end
  object Operation: TComboBox
    Left = 160
    Top = 24
    Width = 57
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      '+'
      '-'
      '*'
      '/')
    TabOrder = 1
  end
  object Label2: TLabel
    Left = 224
    Top = 8
    Caption = '&Second operand:'
  end
  object Operand2: TEdit
    Left = 224
    Top = 24
    Width = 145
    Height = 21
    TabOrder = 2
  end
  object Label4: TLabel
    Left = 8
    Top = 52
    Caption = '&Variable to take the result:'
  end
  object Variable: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 3
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 108
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 4
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 108
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 5
  end
end
