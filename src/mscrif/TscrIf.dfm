object scrIf: TscrIf
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'If'
  ClientWidth = 353
  ClientHeight = 203
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Variable: TComboBox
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
  object Comparison: TComboBox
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
  object CompareWith: TEdit
    Left = 8
    Top = 112
    Width = 337
    Height = 21
  end
  object notCheck: TCheckBox
    Left = 8
    Top = 140
    Width = 337
    Height = 17
    Caption = 'not Check'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 170
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 170
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
