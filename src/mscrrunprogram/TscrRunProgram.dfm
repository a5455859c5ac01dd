object scrRunProgram: TscrRunProgram
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Run Program'
  ClientWidth = 353
  ClientHeight = 225
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object RunProgram: TEdit
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object WaitFor: TCheckBox
    Left = 8
    Top = 52
    Width = 337
    Height = 17
    Caption = 'Wait For'
  end
  object Label2: TLabel
    Left = 8
    Top = 74
    Caption = 'Label2:'
  end
  object CommandLine: TEdit
    Left = 8
    Top = 90
    Width = 337
    Height = 21
  end
  object Label3: TLabel
    Left = 8
    Top = 118
    Caption = 'Label3:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 134
    Width = 337
    Height = 21
  end
  object HideWindow: TCheckBox
    Left = 8
    Top = 162
    Width = 337
    Height = 17
    Caption = 'Hide Window'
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
