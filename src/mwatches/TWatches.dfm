object Watches: TWatches
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Watches'
  ClientWidth = 353
  ClientHeight = 353
  Position = poScreenCenter
  object Variable: TListView
    Left = 8
    Top = 8
    Width = 337
    Height = 121
  end
  object Splitter1: TSplitter
    Left = 8
    Top = 136
    Width = 337
    Height = 41
  end
  object Value: TListView
    Left = 8
    Top = 184
    Width = 337
    Height = 121
  end
end
