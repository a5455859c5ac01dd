object progress: TForm
  BorderStyle = bsDialog
  Caption = '$TITLE$ Setup'
  ClientWidth = 420
  ClientHeight = 180
  Position = poScreenCenter
  object Label1: TLabel
    Left = 16
    Top = 16
    Caption = '$PROGRESSTEXT$'
  end
end
