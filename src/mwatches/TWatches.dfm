object Watches: TWatches
  Left = 600
  Top = 420
  BorderStyle = bsSizeToolWin
  Caption = 'Watches'
  DragKind = dkDock
  ClientWidth = 353
  ClientHeight = 153
  object Variable: TListView
    Left = 0
    Top = 0
    Width = 150
    Height = 153
    Align = alLeft
    ViewStyle = vsReport
    Columns = <
      item
        Caption = 'Variable'
        Width = 146
      end>
    ReadOnly = True
    RowSelect = True
  end
  object Splitter1: TSplitter
    Left = 150
    Top = 0
    Width = 3
    Height = 153
    Align = alLeft
  end
  object Value: TListView
    Left = 153
    Top = 0
    Width = 200
    Height = 153
    Align = alClient
    ViewStyle = vsReport
    Columns = <
      item
        Caption = 'Value'
        Width = 196
      end>
    ReadOnly = True
    RowSelect = True
  end
end
