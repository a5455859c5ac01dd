object scrMathematics: TscrMathematics
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Mathematics'
  ClientWidth = 353
  ClientHeight = 225
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Operand1: TEdit
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = 'Label2:'
  end
  object Operand2: TEdit
    Left = 8
    Top = 68
    Width = 337
    Height = 21
  end
  object Label3: TLabel
    Left = 8
    Top = 96
    Caption = 'Label3:'
  end
  object Operation: TComboBox
    Left = 8
    Top = 112
    Width = 337
    Height = 21
  end
  object Label4: TLabel
    Left = 8
    Top = 140
    Caption = 'Label4:'
  end
  object Variable: TEdit
    Left = 8
    Top = 156
    Width = 337
    Height = 21
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 192
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 192
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
