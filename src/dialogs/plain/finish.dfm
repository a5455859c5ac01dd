object finish: TForm
  BorderStyle = bsDialog
  Caption = '$TITLE$ Setup'
  ClientWidth = 420
  ClientHeight = 180
  Position = poScreenCenter
  object Label1: TLabel
    Left = 16
    Top = 16
    Caption = 'Setup of $TITLE$ has finished.'
  end
  object Next: TButton
    Left = 337
    Top = 146
    Width = 75
    Height = 25
    Caption = 'Finish'
  end
end
