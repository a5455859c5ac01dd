object Build: TBuild
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Build Project'
  ClientWidth = 457
  ClientHeight = 329
  Position = poScreenCenter
  OnShow = FormShow
  object GroupBox1: TGroupBox
    Left = 8
    Top = 8
    Width = 441
    Height = 113
    Caption = 'Settings'
    object Settings: TMemo
      Left = 8
      Top = 18
      Width = 425
      Height = 87
      ReadOnly = True
      ScrollBars = ssVertical
      TabStop = False
    end
  end
  object Output: TMemo
    Left = 8
    Top = 128
    Width = 441
    Height = 161
    ReadOnly = True
    ScrollBars = ssVertical
    TabStop = False
  end
  object Cancel: TBitBtn
    Left = 374
    Top = 297
    Width = 75
    Height = 25
    Kind = bkCancel
    OnClick = CancelClick
  end
  object Timer: TTimer
    Enabled = False
    Interval = 100
    OnTimer = TimerTimer
  end
  object CancelTimer: TTimer
    Enabled = False
    Interval = 10
    OnTimer = CancelTimerTimer
  end
end
