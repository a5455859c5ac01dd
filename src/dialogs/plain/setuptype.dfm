object setuptype: TForm
  BorderStyle = bsDialog
  Caption = '$TITLE$ Setup'
  ClientWidth = 420
  ClientHeight = 180
  Position = poScreenCenter
  object Label1: TLabel
    Left = 16
    Top = 16
    Caption = 'Choose the setup type:'
  end
  object MINIMUM: TRadioButton
    Left = 16
    Top = 44
    Width = 300
    Height = 17
    Caption = 'Minimum'
  end
  object COMPLETE: TRadioButton
    Left = 16
    Top = 68
    Width = 300
    Height = 17
    Caption = 'Complete'
  end
  object PERSONALIZED: TRadioButton
    Left = 16
    Top = 92
    Width = 300
    Height = 17
    Caption = 'Custom'
  end
  object Back: TButton
    Left = 175
    Top = 146
    Width = 75
    Height = 25
    Caption = '< Back'
  end
  object Next: TButton
    Left = 256
    Top = 146
    Width = 75
    Height = 25
    Caption = 'Next >'
  end
  object Cancel: TButton
    Left = 337
    Top = 146
    Width = 75
    Height = 25
    Caption = 'Cancel'
  end
end
