object maintenance: TForm
  BorderStyle = bsDialog
  Caption = '$TITLE$ Setup'
  ClientWidth = 420
  ClientHeight = 180
  Position = poScreenCenter
  object Label1: TLabel
    Left = 16
    Top = 16
    Caption = 'Choose what to do with the installed $TITLE$:'
  end
  object MODIFY: TRadioButton
    Left = 16
    Top = 44
    Width = 300
    Height = 17
    Caption = 'Change'
  end
  object REPAIR: TRadioButton
    Left = 16
    Top = 68
    Width = 300
    Height = 17
    Caption = 'Repair'
  end
  object REMOVE: TRadioButton
    Left = 16
    Top = 92
    Width = 300
    Height = 17
    Caption = 'Remove'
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
