object scrWriteText: TscrWriteText
  BorderStyle = bsDialog
  Caption = 'Write to Text File'
  ClientWidth = 377
  ClientHeight = 165
  Position = poScreenCenter
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Text file:'
  end
  object Text: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = '&Value to write:'
  end
  object Value: TEdit
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    TabOrder = 1
  end
  object StartFile: TRadioButton
    Left = 8
    Top = 100
    Width = 160
    Height = 17
    Caption = 'At the &start of the file'
    TabOrder = 2
  end
  object EndFile: TRadioButton
    Left = 176
    Top = 100
    Width = 160
    Height = 17
    Caption = 'At the &end of the file'
    TabOrder = 3
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 132
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 4
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 132
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 5
  end
end
