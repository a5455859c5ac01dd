object scrCheckFileVersion: TscrCheckFileVersion
  BorderStyle = bsDialog
  Caption = 'Check File Version'
  ClientWidth = 377
  ClientHeight = 233
  Position = poScreenCenter
  OnShow = FormShow
  object Label2: TLabel
    Left = 8
    Top = 8
    Caption = '&Variable to take the result:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label1: TLabel
    Left = 8
    Top = 52
    Caption = '&File to check:'
  end
  object File1: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object WithFile: TRadioButton
    Left = 8
    Top = 100
    Width = 361
    Height = 17
    Caption = 'Compare with the version of this f&ile:'
    TabOrder = 2
    OnClick = WithFileClick
  end
  object File2: TEdit
    Left = 24
    Top = 120
    Width = 345
    Height = 21
    TabOrder = 3
  end
  object WithVersion: TRadioButton
    Left = 8
    Top = 148
    Width = 361
    Height = 17
    Caption = 'Compare with this versi&on:'
    TabOrder = 4
    OnClick = WithFileClick
  end
  object Text: TEdit
    Left = 24
    Top = 168
    Width = 345
    Height = 21
    TabOrder = 5
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 200
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 6
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 200
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 7
  end
end
