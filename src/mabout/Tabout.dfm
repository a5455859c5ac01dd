object about: Tabout
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'About'
  ClientWidth = 361
  ClientHeight = 313
  Position = poScreenCenter
  OnShow = FormShow
  OnClose = FormClose
  object Panel: TPanel
    Left = 8
    Top = 8
    Width = 345
    Height = 257
    BevelOuter = bvLowered
    object Image: TImage
      Left = 8
      Top = 8
      Width = 64
      Height = 64
    end
    object Image1: TImage
      Left = 8
      Top = 8
      Width = 64
      Height = 64
    end
    object Label1: TLabel
      Left = 84
      Top = 10
      Caption = 'Setup Script IDE'
      Font.Style = [fsBold]
      OnClick = Label1Click
    end
    object Label2: TLabel
      Left = 84
      Top = 30
      Caption = 'Version 2.0'
      OnClick = Label2Click
    end
    object Label3: TLabel
      Left = 84
      Top = 48
      Caption = 'Writes setup scripts, runs and debugs them,'
      OnClick = Label3Click
    end
    object Label4: TLabel
      Left = 84
      Top = 64
      Caption = 'and builds Windows Installer setups.'
      OnClick = Label4Click
    end
    object Bevel1: TBevel
      Left = 8
      Top = 88
      Width = 329
      Height = 2
      Shape = bsTopLine
    end
    object Label5: TLabel
      Left = 8
      Top = 98
      Caption = 'Parts of the program:'
      OnClick = Label5Click
    end
    object Label6: TLabel
      Left = 20
      Top = 118
      Caption = 'Visual script designer'
    end
    object Label7: TLabel
      Left = 20
      Top = 134
      Caption = 'Script compiler and debugger'
    end
    object Label8: TLabel
      Left = 20
      Top = 150
      Caption = 'Windows Installer database builder'
    end
    object Label9: TLabel
      Left = 20
      Top = 166
      Caption = 'Compression profiles and web media'
    end
    object Label10: TLabel
      Left = 20
      Top = 182
      Caption = 'Dialog themes and the dialog editor'
    end
    object Label11: TLabel
      Left = 20
      Top = 198
      Caption = 'Plug-in actions'
    end
    object Label12: TLabel
      Left = 20
      Top = 214
      Caption = 'Project wizard'
    end
    object Label13: TLabel
      Left = 20
      Top = 230
      Caption = 'Batch builds'
    end
  end
  object BitBtn1: TBitBtn
    Left = 278
    Top = 280
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    OnClick = BitBtn1Click
  end
end
