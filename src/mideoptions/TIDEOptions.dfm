object IDEOptions: TIDEOptions
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'IDE Options'
  ClientWidth = 540
  ClientHeight = 345
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object PageControl1: TPageControl
    Left = 8
    Top = 8
    Width = 524
    Height = 296
    object TabSheet1: TTabSheet
      Caption = 'Font'
      object Label1: TLabel
        Left = 8
        Top = 12
        Caption = 'Font of the script view:'
      end
      object Sample: TPanel
        Left = 8
        Top = 32
        Width = 500
        Height = 80
        BevelOuter = bvLowered
        BorderStyle = bsSingle
        Caption = 'AaBbYyZz 0123'
      end
      object ChangeFont: TButton
        Left = 8
        Top = 122
        Width = 110
        Height = 25
        Caption = 'Change &Font...'
        OnClick = ChangeFontClick
      end
    end
    object TabSheet2: TTabSheet
      Caption = 'Colours'
      object Label2: TLabel
        Left = 8
        Top = 8
        Caption = '&Element:'
      end
      object Element: TComboBox
        Left = 8
        Top = 24
        Width = 160
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'Comment'
          'Statement'
          'Label'
          'Flow Control'
          'Directive'
          'Plug-In'
          'Windows Installer'
          'Modify System')
        OnChange = ElementChange
      end
      object GroupBox1: TGroupBox
        Left = 8
        Top = 54
        Width = 160
        Height = 86
        Caption = 'Style'
        object Bold: TCheckBox
          Left = 10
          Top = 18
          Width = 140
          Height = 17
          Caption = '&Bold'
          OnClick = BoldClick
        end
        object Italic: TCheckBox
          Left = 10
          Top = 40
          Width = 140
          Height = 17
          Caption = '&Italic'
          OnClick = ItalicClick
        end
        object Underline: TCheckBox
          Left = 10
          Top = 62
          Width = 140
          Height = 17
          Caption = '&Underline'
          OnClick = UnderlineClick
        end
      end
      object Label3: TLabel
        Left = 8
        Top = 150
        Caption = '&Colour:'
      end
      object Color: TColorBox
        Left = 8
        Top = 166
        Width = 160
        Height = 22
        Style = [cbStandardColors, cbExtendedColors, cbSystemColors, cbCustomColor, cbPrettyNames]
        OnChange = ColorChange
      end
      object Label4: TLabel
        Left = 8
        Top = 200
        Caption = 'Bac&kground:'
      end
      object ColorBack: TColorBox
        Left = 8
        Top = 216
        Width = 160
        Height = 22
        Style = [cbStandardColors, cbExtendedColors, cbSystemColors, cbCustomColor, cbPrettyNames]
        OnChange = ColorBackChange
      end
      object Script: TListBox
        Left = 180
        Top = 8
        Width = 328
        Height = 250
        Style = lbOwnerDrawFixed
        ItemHeight = 16
        Items.Strings = (
          '// Install the application files'
          'IF VARIABLE INSTALLMODE Equals COMPLETE'
          'CHECK/INSTALL RUNTIME'
          '[DEFINE WEB MEDIA Extras]'
          'INSTALL FILES C:\Source\*.* to $TARGETDIR$'
          'APPLY INSTALL'
          'END'
          'LABEL: Finish'
          'SET VARIABLE APPDIR TO $TARGETDIR$\Bin')
        OnClick = ScriptClick
        OnDrawItem = ScriptDrawItem
      end
    end
  end
  object BitBtn1: TBitBtn
    Left = 376
    Top = 312
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
  end
  object BitBtn2: TBitBtn
    Left = 457
    Top = 312
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object FontDialog: TFontDialog
  end
end
