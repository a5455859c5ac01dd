object scrMessageBox: TscrMessageBox
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Message Box'
  ClientWidth = 353
  ClientHeight = 329
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Label1:'
  end
  object Title: TEdit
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
  object Label3: TLabel
    Left = 8
    Top = 68
    Caption = 'Label3:'
  end
  object Icon: TComboBoxEx
    Left = 8
    Top = 84
    Width = 337
    Height = 21
  end
  object Label4: TLabel
    Left = 8
    Top = 112
    Caption = 'Label4:'
  end
  object Buttons: TComboBox
    Left = 8
    Top = 128
    Width = 337
    Height = 21
  end
  object Label5: TLabel
    Left = 8
    Top = 156
    Caption = 'Label5:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 172
    Width = 337
    Height = 21
  end
  object Message: TMemo
    Left = 8
    Top = 200
    Width = 337
    Height = 81
    ScrollBars = ssVertical
  end
  object BitBtn1: TBitBtn
    Left = 193
    Top = 296
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 296
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object ImageList1: TImageList
  end
end
