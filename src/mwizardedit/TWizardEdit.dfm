object WizardEdit: TWizardEdit
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Registry Value'
  ClientWidth = 360
  ClientHeight = 164
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 12
    Caption = 'Value name (empty for the key''s default value):'
  end
  object ValueName: TEdit
    Left = 8
    Top = 28
    Width = 344
    Height = 21
    OnChange = ValueNameChange
  end
  object Label2: TLabel
    Left = 8
    Top = 58
    Caption = 'Value data:'
  end
  object ValueData: TEdit
    Left = 8
    Top = 74
    Width = 344
    Height = 21
  end
  object ValueWord: TCheckBox
    Left = 8
    Top = 102
    Width = 344
    Height = 17
    Caption = 'Write the data as a number (DWORD)'
    OnClick = ValueWordClick
  end
  object BitBtn1: TBitBtn
    Left = 196
    Top = 130
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 277
    Top = 130
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
