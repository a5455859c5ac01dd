object _7: T_7
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_7'
  ClientWidth = 353
  ClientHeight = 273
  Position = poScreenCenter
  OnShow = FormShow
  object GroupBox1: TGroupBox
    Left = 8
    Top = 8
    Width = 337
    Height = 41
  end
  object Settings: TMemo
    Left = 8
    Top = 56
    Width = 337
    Height = 81
    ScrollBars = ssVertical
  end
  object Output: TMemo
    Left = 8
    Top = 144
    Width = 337
    Height = 81
    ScrollBars = ssVertical
  end
  object Cancel: TBitBtn
    Left = 273
    Top = 240
    Width = 75
    Height = 25
    Kind = bkCancel
    OnClick = CancelClick
  end
  object Timer: TTimer
    OnTimer = TimerTimer
  end
  object CancelTimer: TTimer
    OnTimer = CancelTimerTimer
  end
end
