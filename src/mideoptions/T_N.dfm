object _N: T_N
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_N'
  ClientWidth = 353
  ClientHeight = 631
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object PageControl1: TPageControl
    Left = 8
    Top = 8
    Width = 337
    Height = 41
  end
  object TabSheet1: TTabSheet
    Left = 8
    Top = 56
    Width = 337
    Height = 41
  end
  object Label1: TLabel
    Left = 8
    Top = 104
    Caption = 'Label1:'
  end
  object Sample: TPanel
    Left = 8
    Top = 120
    Width = 337
    Height = 41
  end
  object TabSheet2: TTabSheet
    Left = 8
    Top = 168
    Width = 337
    Height = 41
  end
  object Label2: TLabel
    Left = 8
    Top = 216
    Caption = 'Label2:'
  end
  object Element: TComboBox
    Left = 8
    Top = 232
    Width = 337
    Height = 21
    OnChange = ElementChange
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 260
    Width = 337
    Height = 41
  end
  object Bold: TCheckBox
    Left = 8
    Top = 308
    Width = 337
    Height = 17
    Caption = 'Bold'
    OnClick = BoldClick
  end
  object Italic: TCheckBox
    Left = 8
    Top = 330
    Width = 337
    Height = 17
    Caption = 'Italic'
    OnClick = ItalicClick
  end
  object Underline: TCheckBox
    Left = 8
    Top = 352
    Width = 337
    Height = 17
    Caption = 'Underline'
    OnClick = UnderlineClick
  end
  object Label3: TLabel
    Left = 8
    Top = 374
    Caption = 'Label3:'
  end
  object Color: TColorBox
    Left = 8
    Top = 390
    Width = 337
    Height = 21
    OnChange = ColorChange
  end
  object Script: TListBox
    Left = 8
    Top = 418
    Width = 337
    Height = 121
    OnClick = ScriptClick
  end
  object Label4: TLabel
    Left = 8
    Top = 546
    Caption = 'Label4:'
  end
  object ColorBack: TColorBox
    Left = 8
    Top = 562
    Width = 337
    Height = 21
    OnChange = ColorBackChange
  end
  object BitBtn1: TBitBtn
    Left = 113
    Top = 598
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 193
    Top = 598
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object ChangeFont: TButton
    Left = 273
    Top = 598
    Width = 75
    Height = 25
    Caption = 'Change Font'
    OnClick = ChangeFontClick
  end
  object FontDialog: TFontDialog
  end
end
