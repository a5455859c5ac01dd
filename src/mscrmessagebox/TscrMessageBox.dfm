object scrMessageBox: TscrMessageBox
  BorderStyle = bsDialog
  Caption = 'Message Box'
  ClientWidth = 377
  ClientHeight = 301
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Title:'
  end
  object Title: TEdit
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = '&Message:'
  end
  object Message: TMemo
    Left = 8
    Top = 68
    Width = 361
    Height = 89
    ScrollBars = ssVertical
    TabOrder = 1
  end
  object Label3: TLabel
    Left = 8
    Top = 164
    Caption = '&Icon:'
  end
  object Icon: TComboBoxEx
    Left = 8
    Top = 180
    Width = 177
    Height = 21
    Images = ImageList1
    Items.Strings = (
      'None'
      'Question'
      'Warning'
      'Error')
    TabOrder = 2
  end
  object Label4: TLabel
    Left = 192
    Top = 164
    Caption = '&Buttons:'
  end
  object Buttons: TComboBox
    Left = 192
    Top = 180
    Width = 177
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'Abort, Retry, Ignore'
      'OK'
      'OK, Cancel'
      'Retry, Cancel'
      'Yes, No'
      'Yes, No, Cancel')
    TabOrder = 3
  end
  object Label5: TLabel
    Left = 8
    Top = 208
    Caption = '&Variable to take the button clicked:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 224
    Width = 361
    Height = 21
    TabOrder = 4
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 268
    Width = 75
    Height = 25
    Kind = bkOK
    TabOrder = 5
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 268
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 6
  end
  object ImageList1: TImageList
  end
end
