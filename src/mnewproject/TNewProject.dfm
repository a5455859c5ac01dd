object NewProject: TNewProject
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'NewProject'
  ClientWidth = 353
  ClientHeight = 1231
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object PageControl: TPageControl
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
  object TabSheet2: TTabSheet
    Left = 8
    Top = 104
    Width = 337
    Height = 41
  end
  object TabSheet3: TTabSheet
    Left = 8
    Top = 152
    Width = 337
    Height = 41
  end
  object Label1: TLabel
    Left = 8
    Top = 200
    Caption = 'Label1:'
  end
  object ProjectName: TEdit
    Left = 8
    Top = 216
    Width = 337
    Height = 21
  end
  object Label2: TLabel
    Left = 8
    Top = 244
    Caption = 'Label2:'
  end
  object ProjectFolder: TEdit
    Left = 8
    Top = 260
    Width = 337
    Height = 21
  end
  object Subfolder: TCheckBox
    Left = 8
    Top = 288
    Width = 337
    Height = 17
    Caption = 'Subfolder'
  end
  object Label3: TLabel
    Left = 8
    Top = 310
    Caption = 'Label3:'
  end
  object Label4: TLabel
    Left = 8
    Top = 326
    Caption = 'Label4:'
  end
  object Label5: TLabel
    Left = 8
    Top = 342
    Caption = 'Label5:'
  end
  object AllX: TTabSheet
    Left = 8
    Top = 358
    Width = 337
    Height = 41
  end
  object Label6: TLabel
    Left = 8
    Top = 406
    Caption = 'Label6:'
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 422
    Width = 337
    Height = 41
  end
  object Hints: TLabel
    Left = 8
    Top = 470
    Caption = 'Hints:'
  end
  object Panel1: TPanel
    Left = 8
    Top = 486
    Width = 337
    Height = 41
  end
  object Wizards: TListView
    Left = 8
    Top = 534
    Width = 337
    Height = 121
    OnChange = WizardsChange
  end
  object Panel2: TPanel
    Left = 8
    Top = 662
    Width = 337
    Height = 41
  end
  object Templates: TListView
    Left = 8
    Top = 710
    Width = 337
    Height = 121
  end
  object Panel3: TPanel
    Left = 8
    Top = 838
    Width = 337
    Height = 41
  end
  object PlugIns: TListView
    Left = 8
    Top = 886
    Width = 337
    Height = 121
  end
  object Panel4: TPanel
    Left = 8
    Top = 1014
    Width = 337
    Height = 41
  end
  object All: TListView
    Left = 8
    Top = 1062
    Width = 337
    Height = 121
    OnDblClick = AllDblClick
  end
  object Button1: TButton
    Left = 113
    Top = 1198
    Width = 75
    Height = 25
    Caption = 'Button1'
    OnClick = Button1Click
  end
  object OK: TBitBtn
    Left = 193
    Top = 1198
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = 273
    Top = 1198
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object ImageList: TImageList
  end
end
