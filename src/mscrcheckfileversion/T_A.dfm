object _A: T_A
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_A'
  ClientWidth = 353
  ClientHeight = 237
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object File1: TEdit
    Left = 8
    Top = 24
    Width = 337
    Height = 21
  end
  object File2: TEdit
    Left = 8
    Top = 52
    Width = 337
    Height = 21
  end
  object WithFile: TRadioButton
    Left = 8
    Top = 80
    Width = 337
    Height = 17
    Caption = 'With File'
    OnClick = WithFileClick
  end
  object WithVersion: TRadioButton
    Left = 8
    Top = 102
    Width = 337
    Height = 17
    Caption = 'With Version'
  end
  object Text: TEdit
    Left = 8
    Top = 124
    Width = 337
    Height = 21
  end
  object Label2: TLabel
    Left = 8
    Top = 152
    Caption = 'Label2:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 168
    Width = 337
    Height = 21
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 204
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 204
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
