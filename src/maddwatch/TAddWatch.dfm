object AddWatch: TAddWatch
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Add Watch'
  ClientWidth = 289
  ClientHeight = 93
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Variable to watch:'
    FocusControl = Variable
  end
  object Variable: TComboBox
    Left = 8
    Top = 26
    Width = 273
    Height = 21
  end
  object BitBtn1: TBitBtn
    Left = 125
    Top = 60
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
  end
  object BitBtn2: TBitBtn
    Left = 206
    Top = 60
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
