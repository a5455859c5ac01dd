object miaProxy: TmiaProxy
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Download Failed'
  ClientWidth = 377
  ClientHeight = 233
  Position = poScreenCenter
  OnShow = FormShow
  object Image1: TImage
    Left = 8
    Top = 8
    Width = 32
    Height = 32
  end
  object Label1: TLabel
    Left = 48
    Top = 8
    Width = 321
    Height = 41
    WordWrap = True
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 56
    Width = 361
    Height = 81
    object Label2: TLabel
      Left = 12
      Top = 24
    end
    object Server: TEdit
      Left = 64
      Top = 20
      Width = 285
      Height = 21
    end
    object Label3: TLabel
      Left = 12
      Top = 52
    end
    object Port: TEdit
      Left = 64
      Top = 48
      Width = 73
      Height = 21
    end
  end
  object Image2: TImage
    Left = 8
    Top = 148
    Width = 32
    Height = 32
  end
  object Label4: TLabel
    Left = 48
    Top = 152
    Width = 321
    Height = 33
    WordWrap = True
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 200
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 200
    Width = 75
    Height = 25
    Kind = bkCancel
  end
end
