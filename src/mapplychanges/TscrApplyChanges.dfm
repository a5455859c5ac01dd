object scrApplyChanges: TscrApplyChanges
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Apply Changes'
  ClientWidth = 353
  ClientHeight = 181
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Dialog: TComboBox
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = 'Label2:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 68
    Width = 337
    Height = 21
  end
  object Install: TRadioButton
    Left = 8
    Top = 96
    Width = 337
    Height = 17
    Caption = 'Install'
  end
  object Uninstall: TRadioButton
    Left = 8
    Top = 118
    Width = 337
    Height = 17
    Caption = 'Uninstall'
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 148
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 148
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
