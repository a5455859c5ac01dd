object scrGetSystemSettings: TscrGetSystemSettings
  BorderStyle = bsDialog
  Caption = 'Get System Settings'
  ClientWidth = 377
  ClientHeight = 141
  Position = poScreenCenter
  OnShow = FormShow
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = '&Variable to take the value:'
  end
  object Variable: TComboBox
    Left = 8
    Top = 24
    Width = 361
    Height = 21
    TabOrder = 0
  end
  object Label2: TLabel
    Left = 8
    Top = 52
    Caption = '&Setting:'
  end
  object Capability: TComboBox
    Left = 8
    Top = 68
    Width = 361
    Height = 21
    Style = csDropDownList
    DropDownCount = 16
    Items.Strings = (
      'Physical memory (MB)'
      'At least 16 MB of memory'
      'At least 32 MB of memory'
      'At least 64 MB of memory'
      'At least 128 MB of memory'
      'At least 256 MB of memory'
      'At least 512 MB of memory'
      'At least 1024 MB of memory'
      'Screen resolution at least 640x480'
      'Screen resolution at least 800x600'
      'Screen resolution at least 1024x768'
      'Screen resolution at least 1152x864'
      'Screen resolution at least 1280x1024'
      'Screen width'
      'Screen height'
      'Colour depth (bits)'
      'Operating system name'
      'Windows NT 3.51 or later'
      'Windows NT family'
      'Windows 95 or later'
      'Windows 98 or later'
      'Windows 98 SE or later'
      'Windows ME or later'
      'Windows NT 4.0 or later'
      'Windows 2000 or later'
      'Windows XP or later'
      'Windows Server 2003 or later'
      'Processor count'
      'Processor architecture'
      'Computer name'
      'User name'
      'User is an administrator'
      'Language ID'
      'Free disk space on the system drive (MB)'
      'Windows folder'
      'System folder'
      'Temporary folder'
      'Internet Explorer at least 3.0'
      'Internet Explorer at least 3.01'
      'Internet Explorer at least 3.02'
      'Internet Explorer at least 4.0'
      'Internet Explorer at least 4.01'
      'Internet Explorer at least 4.01 SP1'
      'Internet Explorer at least 4.01 SP2'
      'Internet Explorer at least 5.0'
      'Internet Explorer at least 5.01'
      'Internet Explorer at least 5.01 SP1'
      'Internet Explorer at least 5.01 SP2'
      'Internet Explorer at least 5.5'
      'Internet Explorer at least 5.5 SP1'
      'Internet Explorer at least 5.5 SP2'
      'Internet Explorer at least 6.0'
      'Internet Explorer at least 6.0 SP1')
    TabOrder = 1
  end
  object BitBtn1: TBitBtn
    Left = 213
    Top = 108
    Width = 75
    Height = 25
    Kind = bkOK
    Default = True
    TabOrder = 2
  end
  object BitBtn2: TBitBtn
    Left = 294
    Top = 108
    Width = 75
    Height = 25
    Kind = bkCancel
    TabOrder = 3
  end
end
