object _3: T_3
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = '_3'
  ClientWidth = 353
  ClientHeight = 1715
  Position = poScreenCenter
  OnShow = FormShow
  OnCreate = FormCreate
  object Tree: TTreeView
    Left = 8
    Top = 8
    Width = 337
    Height = 121
    OnChange = TreeChange
  end
  object Notebook: TNotebook
    Left = 8
    Top = 136
    Width = 337
    Height = 41
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 184
    Width = 337
    Height = 41
  end
  object Label1: TLabel
    Left = 8
    Top = 232
    Caption = 'Label1:'
  end
  object Label2: TLabel
    Left = 8
    Top = 248
    Caption = 'Label2:'
  end
  object Label3: TLabel
    Left = 8
    Top = 264
    Caption = 'Label3:'
  end
  object Image1: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Image2: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object GroupBox2: TGroupBox
    Left = 8
    Top = 280
    Width = 337
    Height = 41
  end
  object Label4: TLabel
    Left = 8
    Top = 328
    Caption = 'Label4:'
  end
  object Profiles: TListBox
    Left = 8
    Top = 344
    Width = 337
    Height = 121
    OnDblClick = ProfilesDblClick
  end
  object Label5: TLabel
    Left = 8
    Top = 472
    Caption = 'Label5:'
  end
  object Image3: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
    OnClick = Image3Click
  end
  object GroupBox3: TGroupBox
    Left = 8
    Top = 488
    Width = 337
    Height = 41
  end
  object Label6: TLabel
    Left = 8
    Top = 536
    Caption = 'Label6:'
  end
  object ProjectFolder: TRadioButton
    Left = 8
    Top = 552
    Width = 337
    Height = 17
    Caption = 'Project Folder'
    OnClick = ProjectFolderClick
  end
  object CustomFolder: TRadioButton
    Left = 8
    Top = 574
    Width = 337
    Height = 17
    Caption = 'Custom Folder'
  end
  object BuildFolder: TEdit
    Left = 8
    Top = 596
    Width = 337
    Height = 21
  end
  object GroupBox4: TGroupBox
    Left = 8
    Top = 624
    Width = 337
    Height = 41
  end
  object Label8: TLabel
    Left = 8
    Top = 672
    Caption = 'Label8:'
  end
  object Manufacturer: TEdit
    Left = 8
    Top = 688
    Width = 337
    Height = 21
  end
  object Label9: TLabel
    Left = 8
    Top = 716
    Caption = 'Label9:'
  end
  object ProductName: TEdit
    Left = 8
    Top = 732
    Width = 337
    Height = 21
  end
  object Label11: TLabel
    Left = 8
    Top = 760
    Caption = 'Label11:'
  end
  object ProductVersion: TEdit
    Left = 8
    Top = 776
    Width = 337
    Height = 21
  end
  object Label12: TLabel
    Left = 8
    Top = 804
    Caption = 'Label12:'
  end
  object UpgradeCode: TEdit
    Left = 8
    Top = 820
    Width = 337
    Height = 21
  end
  object Label13: TLabel
    Left = 8
    Top = 848
    Caption = 'Label13:'
  end
  object Label10: TLabel
    Left = 8
    Top = 864
    Caption = 'Label10:'
  end
  object ProductCode: TEdit
    Left = 8
    Top = 880
    Width = 337
    Height = 21
  end
  object Language: TComboBox
    Left = 8
    Top = 908
    Width = 337
    Height = 21
  end
  object GroupBox5: TGroupBox
    Left = 8
    Top = 936
    Width = 337
    Height = 41
  end
  object Label14: TLabel
    Left = 8
    Top = 984
    Caption = 'Label14:'
  end
  object Title: TEdit
    Left = 8
    Top = 1000
    Width = 337
    Height = 21
  end
  object Label15: TLabel
    Left = 8
    Top = 1028
    Caption = 'Label15:'
  end
  object Subject: TEdit
    Left = 8
    Top = 1044
    Width = 337
    Height = 21
  end
  object Label16: TLabel
    Left = 8
    Top = 1072
    Caption = 'Label16:'
  end
  object Author: TEdit
    Left = 8
    Top = 1088
    Width = 337
    Height = 21
  end
  object Label17: TLabel
    Left = 8
    Top = 1116
    Caption = 'Label17:'
  end
  object Comments: TEdit
    Left = 8
    Top = 1132
    Width = 337
    Height = 21
  end
  object Label7: TLabel
    Left = 8
    Top = 1160
    Caption = 'Label7:'
  end
  object Revision: TEdit
    Left = 8
    Top = 1176
    Width = 337
    Height = 21
  end
  object GroupBox6: TGroupBox
    Left = 8
    Top = 1204
    Width = 337
    Height = 41
  end
  object Label18: TLabel
    Left = 8
    Top = 1252
    Caption = 'Label18:'
  end
  object Label19: TLabel
    Left = 8
    Top = 1268
    Caption = 'Label19:'
  end
  object Label20: TLabel
    Left = 8
    Top = 1284
    Caption = 'Label20:'
  end
  object Label21: TLabel
    Left = 8
    Top = 1300
    Caption = 'Label21:'
  end
  object Label23: TLabel
    Left = 8
    Top = 1316
    Caption = 'Label23:'
  end
  object arComments: TEdit
    Left = 8
    Top = 1332
    Width = 337
    Height = 21
  end
  object arContact: TEdit
    Left = 8
    Top = 1360
    Width = 337
    Height = 21
  end
  object arHelpLink: TEdit
    Left = 8
    Top = 1388
    Width = 337
    Height = 21
  end
  object arUpdates: TEdit
    Left = 8
    Top = 1416
    Width = 337
    Height = 21
  end
  object arPublisher: TEdit
    Left = 8
    Top = 1444
    Width = 337
    Height = 21
  end
  object Label22: TLabel
    Left = 8
    Top = 1472
    Caption = 'Label22:'
  end
  object Image4: TImage
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Bevel1: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Debug: TCheckBox
    Left = 8
    Top = 1488
    Width = 337
    Height = 17
    Caption = 'Debug'
  end
  object CD: TRadioButton
    Left = 8
    Top = 1510
    Width = 337
    Height = 17
    Caption = 'CD'
  end
  object SFX: TRadioButton
    Left = 8
    Top = 1532
    Width = 337
    Height = 17
    Caption = 'SFX'
  end
  object Web: TRadioButton
    Left = 8
    Top = 1554
    Width = 337
    Height = 17
    Caption = 'Web'
  end
  object AutoUpdate: TCheckBox
    Left = 8
    Top = 1576
    Width = 337
    Height = 17
    Caption = 'Auto Update'
  end
  object Bevel2: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Bevel3: TBevel
    Left = 352
    Top = 8
    Width = 1
    Height = 1
  end
  object Label24: TLabel
    Left = 8
    Top = 1598
    Caption = 'Label24:'
  end
  object BuildFilename: TEdit
    Left = 8
    Top = 1614
    Width = 337
    Height = 21
  end
  object Label25: TLabel
    Left = 8
    Top = 1642
    Caption = 'Label25:'
  end
  object Label26: TLabel
    Left = 8
    Top = 1658
    Caption = 'Label26:'
  end
  object BitBtn1: TBitBtn
    Left = -287
    Top = 1682
    Width = 75
    Height = 25
    Kind = bkOK
  end
  object BitBtn2: TBitBtn
    Left = -207
    Top = 1682
    Width = 75
    Height = 25
    Kind = bkCancel
  end
  object Button1: TButton
    Left = -127
    Top = 1682
    Width = 75
    Height = 25
    Caption = 'Button1'
    OnClick = Button1Click
  end
  object BuildFolderBrowse: TButton
    Left = -47
    Top = 1682
    Width = 75
    Height = 25
    Caption = 'Build Folder Browse'
    OnClick = BuildFolderBrowseClick
  end
  object Button3: TButton
    Left = 33
    Top = 1682
    Width = 75
    Height = 25
    Caption = 'Button3'
    OnClick = Button3Click
  end
  object Button2: TButton
    Left = 113
    Top = 1682
    Width = 75
    Height = 25
    Caption = 'Button2'
    OnClick = Button2Click
  end
  object Button4: TButton
    Left = 193
    Top = 1682
    Width = 75
    Height = 25
    Caption = 'Button4'
    OnClick = Button4Click
  end
  object Button5: TButton
    Left = 273
    Top = 1682
    Width = 75
    Height = 25
    Caption = 'Button5'
    OnClick = Button5Click
  end
end
