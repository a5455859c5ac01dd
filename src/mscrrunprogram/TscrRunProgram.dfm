object scrRunProgram: TscrRunProgram
  BorderStyle = bsDialog
  Caption = 'Run Program'
  ClientWidth = 377
  ClientHeight = 205
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Program:'
  end
  object RunProgram: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = '&Command line:'
  end
  object CommandLine: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object WaitFor: TCheckBox
    Left = 8
    Top = 96
    Width = 177
    Height = 17
    Caption = '&Wait for the program to end'
    TabOrder = 2
  end
  object HideWindow: TCheckBox
    Left = 192
    Top = 96
    Width = 177
    Height = 17
    Caption = '&Hide the program''s window'
    TabOrder = 3
  end
  object Label3: TLabel
    Left = 8
    Top = 120
    Caption = '&Variable to take the result:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 136
    Width = 361
    Height = 21
    TabOrder = 4
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 172
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 5
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 172
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 6
  end
end
