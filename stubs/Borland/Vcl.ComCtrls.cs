// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.ComCtrls): tree views, list views,
// the extended combo box, page controls, tool bars and cool bars, on System.Windows.Forms.
namespace Borland.Vcl.ComCtrls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using SWF = System.Windows.Forms;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;
    using Borland.Vcl.StdCtrls;

    public enum TItemChange { ctText, ctImage, ctState }
    public enum TViewStyle { vsIcon, vsSmallIcon, vsList, vsReport }

    public delegate void TTVChangedEvent(object Sender, TTreeNode Node);
    public delegate void TTVEditingEvent(object Sender, TTreeNode Node, ref bool AllowEdit);
    public delegate void TTVEditedEvent(object Sender, TTreeNode Node, ref string S);
    public delegate void TLVChangeEvent(object Sender, TListItem Item, TItemChange Change);
    public delegate void TLVEditedEvent(object Sender, TListItem Item, ref string S);

    /// <summary>A tree node; its children are indexed, the tree's nodes are counted all together.</summary>
    public class TTreeNode
    {
        internal readonly SWF.TreeNode N;
        internal bool marked;
        public object Data;

        internal TTreeNode(SWF.TreeNode n) { N = n; n.Tag = this; }

        internal static TTreeNode Of(SWF.TreeNode n) => n == null ? null : (TTreeNode)n.Tag ?? new TTreeNode(n);

        public string Text { get => N.Text; set => N.Text = value ?? ""; }
        public TTreeNode Parent => Of(N.Parent);
        public int Count => N.Nodes.Count;
        public TTreeNode this[int Index] => Of(N.Nodes[Index]);
        public int Index => N.Index;
        public int Level => N.Level;
        public bool HasChildren => N.Nodes.Count > 0;
        public int ImageIndex { get => N.ImageIndex; set => N.ImageIndex = value; }
        public int SelectedIndex { get => N.SelectedImageIndex; set => N.SelectedImageIndex = value; }
        public bool Expanded => N.IsExpanded;

        public int AbsoluteIndex
        {
            get
            {
                int i = 0;
                foreach (var n in TTreeNodes.Walk(N.TreeView.Nodes)) { if (n == N) return i; i++; }
                return -1;
            }
        }

        public void Expand(bool Recurse) { if (Recurse) N.ExpandAll(); else N.Expand(); }
        public void Collapse(bool Recurse) { if (Recurse) N.Collapse(false); else N.Collapse(); }
        public void EditText() { N.TreeView.LabelEdit = true; N.BeginEdit(); }
        /// <summary>Deleting the tree's current node makes its next sibling, else the previous one, else its parent current.</summary>
        public void Delete()
        {
            var tree = N.TreeView;
            var neighbour = tree != null && tree.SelectedNode == N ? N.NextNode ?? N.PrevNode ?? N.Parent : null;
            N.Remove();
            if (neighbour != null) tree.SelectedNode = neighbour;
        }
        public void DeleteChildren() => N.Nodes.Clear();
        public TTreeNode getFirstChild() => N.Nodes.Count > 0 ? Of(N.Nodes[0]) : null;
        public void MakeVisible() => N.EnsureVisible();

        /// <summary>Selected: the tree's current node, or one of several marked in a multi-select tree.</summary>
        public bool Selected
        {
            get => marked || (N.TreeView != null && N.TreeView.SelectedNode == N);
            set
            {
                marked = value;
                if (value && N.TreeView != null) N.TreeView.SelectedNode = N;
                N.BackColor = value && N.TreeView != null && N.TreeView.SelectedNode != N ? System.Drawing.SystemColors.Highlight : System.Drawing.Color.Empty;
            }
        }
    }

    public class TTreeNodes : IEnumerable<TTreeNode>, Forms.IStringsLoadable
    {
        readonly SWF.TreeView tree;
        internal TTreeNodes(SWF.TreeView tree) { this.tree = tree; }

        internal static IEnumerable<SWF.TreeNode> Walk(SWF.TreeNodeCollection nodes)
        {
            foreach (SWF.TreeNode n in nodes)
            {
                yield return n;
                foreach (var c in Walk(n.Nodes)) yield return c;
            }
        }

        public int Count
        {
            get { int i = 0; foreach (var n in Walk(tree.Nodes)) i++; return i; }
        }

        /// <summary>The node at this position counting every node of the tree from the top.</summary>
        public TTreeNode this[int Index]
        {
            get
            {
                int i = 0;
                foreach (var n in Walk(tree.Nodes)) { if (i == Index) return TTreeNode.Of(n); i++; }
                throw new ArgumentOutOfRangeException(nameof(Index), "Tree view index out of range");
            }
        }

        public TTreeNode GetFirstNode() => tree.Nodes.Count > 0 ? TTreeNode.Of(tree.Nodes[0]) : null;

        public TTreeNode AddChild(TTreeNode Parent, string S)
        {
            var n = new SWF.TreeNode(S ?? "");
            if (Parent == null) tree.Nodes.Add(n); else Parent.N.Nodes.Add(n);
            return TTreeNode.Of(n);
        }

        /// <summary>Adds a node after the last sibling of Sibling (at the top level when Sibling is null).</summary>
        public TTreeNode Add(TTreeNode Sibling, string S)
        {
            var n = new SWF.TreeNode(S ?? "");
            var parent = Sibling?.N.Parent;
            if (parent == null) tree.Nodes.Add(n); else parent.Nodes.Add(n);
            return TTreeNode.Of(n);
        }

        public TTreeNode Insert(TTreeNode Sibling, string S)
        {
            var n = new SWF.TreeNode(S ?? "");
            var list = Sibling?.N.Parent?.Nodes ?? tree.Nodes;
            list.Insert(Sibling == null ? 0 : Sibling.Index, n);
            return TTreeNode.Of(n);
        }

        public void Delete(TTreeNode Node) => Node.Delete();
        public void Clear() => tree.Nodes.Clear();
        public void BeginUpdate() => tree.BeginUpdate();
        public void EndUpdate() => tree.EndUpdate();

        /// <summary>A layout lists nodes one per line; each leading blank goes one level deeper.</summary>
        public void LoadStrings(IList<string> Lines)
        {
            var stack = new List<SWF.TreeNode>();
            foreach (var line in Lines)
            {
                int level = line.Length - line.TrimStart(' ').Length;
                var n = new SWF.TreeNode(line.Trim());
                new TTreeNode(n);
                if (level >= stack.Count) level = stack.Count;
                if (level == 0) tree.Nodes.Add(n); else stack[level - 1].Nodes.Add(n);
                if (stack.Count > level) stack.RemoveRange(level, stack.Count - level);
                stack.Add(n);
            }
        }

        public IEnumerator<TTreeNode> GetEnumerator()
        {
            foreach (var n in Walk(tree.Nodes)) yield return TTreeNode.Of(n);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TTreeView : TWinControl
    {
        internal SWF.TreeView TV => (SWF.TreeView)Ctl;
        readonly TTreeNodes items;
        TImageList images;
        public TTVChangedEvent OnChange;
        public TTVEditingEvent OnEditing;
        public TTVEditedEvent OnEdited;
        public bool MultiSelect;
        public bool RightClickSelect;
        bool readOnly;

        public TTreeView(Component AOwner) : base(AOwner)
        {
            items = new TTreeNodes(TV);
            // The stub starts with the selection still shown when the tree loses the focus,
            // whereas a VCL tree view's HideSelection defaults to true.
            TV.HideSelection = false;
            TV.AfterSelect += (s, e) => { if (!Loading) OnChange?.Invoke(this, TTreeNode.Of(e.Node)); };
            TV.BeforeLabelEdit += (s, e) =>
            {
                bool allow = !readOnly;
                OnEditing?.Invoke(this, TTreeNode.Of(e.Node), ref allow);
                if (!allow) e.CancelEdit = true;
            };
            TV.AfterLabelEdit += (s, e) =>
            {
                if (e.Label == null) return;
                string text = e.Label;
                OnEdited?.Invoke(this, TTreeNode.Of(e.Node), ref text);
                e.CancelEdit = true;
                e.Node.Text = text;
            };
            TV.NodeMouseClick += (s, e) =>
            {
                if (e.Button == SWF.MouseButtons.Right && RightClickSelect) TV.SelectedNode = e.Node;
                if (MultiSelect && e.Button == SWF.MouseButtons.Left)
                {
                    bool ctrl = (SWF.Control.ModifierKeys & SWF.Keys.Control) != 0;
                    if (!ctrl) foreach (var n in items) if (n.marked) n.Selected = false;
                    TTreeNode.Of(e.Node).Selected = ctrl ? !TTreeNode.Of(e.Node).marked : true;
                }
            };
        }

        protected override SWF.Control CreateControl() => new SWF.TreeView();

        public TTreeNodes Items => items;

        public TTreeNode Selected
        {
            get => TTreeNode.Of(TV.SelectedNode);
            set => TV.SelectedNode = value?.N;
        }

        /// <summary>
        /// Label editing is off until ReadOnly is set to false or EditText is called, because the
        /// wrapped tree view starts with LabelEdit false; in the VCL a tree view that is not
        /// read-only lets the user edit labels from the start.
        /// </summary>
        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; TV.LabelEdit = !value; }
        }

        public TImageList Images
        {
            get => images;
            set { images = value; TV.ImageList = value?.List; }
        }

        public bool HideSelection { get => TV.HideSelection; set => TV.HideSelection = value; }
        public bool ShowRoot { get => TV.ShowRootLines; set => TV.ShowRootLines = value; }
        public void FullExpand() => TV.ExpandAll();
    }

    public class TListColumn
    {
        internal readonly SWF.ColumnHeader H = new SWF.ColumnHeader();
        public string Caption { get => H.Text; set => H.Text = value ?? ""; }
        public int Width { get => H.Width; set => H.Width = value; }
    }

    public class TListColumns
    {
        readonly SWF.ListView lv;
        internal TListColumns(SWF.ListView lv) { this.lv = lv; }
        public TListColumn Add() { var c = new TListColumn(); lv.Columns.Add(c.H); return c; }
        public int Count => lv.Columns.Count;
    }

    public class TListItem
    {
        internal readonly SWF.ListViewItem I;
        readonly SubItemStrings subItems;

        class SubItemStrings : TStrings
        {
            readonly SWF.ListViewItem item;
            public SubItemStrings(SWF.ListViewItem i) { item = i; }

            void Sync()
            {
                while (item.SubItems.Count > 1) item.SubItems.RemoveAt(1);
                foreach (var s in strings) item.SubItems.Add(s);
            }

            protected override void Inserted(int Index) => Sync();
            protected override void Deleted(int Index) => Sync();
            protected override void Put(int Index) => Sync();
            protected override void Reset() => Sync();
        }

        internal TListItem(SWF.ListViewItem i)
        {
            I = i;
            i.Tag = this;
            subItems = new SubItemStrings(i);
        }

        internal static TListItem Of(SWF.ListViewItem i) => i == null ? null : (TListItem)i.Tag ?? new TListItem(i);

        public string Caption { get => I.Text; set => I.Text = value ?? ""; }
        public int ImageIndex { get => I.ImageIndex; set => I.ImageIndex = value; }
        public bool Selected { get => I.Selected; set => I.Selected = value; }
        public bool Focused { get => I.Focused; set => I.Focused = value; }
        public int Index => I.Index;
        public TStrings SubItems => subItems;
        public object Data;
        public void Delete() => I.Remove();
        public void EditCaption() { if (I.ListView != null) { I.ListView.LabelEdit = true; I.BeginEdit(); } }
        /// <summary>
        /// PartialOK is ignored here, unlike the VCL, where true leaves an item that is already
        /// partly visible where it is.
        /// </summary>
        public void MakeVisible(bool PartialOK) => I.EnsureVisible();
    }

    public class TListItems : Forms.IStringsLoadable
    {
        readonly SWF.ListView lv;
        internal TListItems(SWF.ListView lv) { this.lv = lv; }

        /// <summary>A layout lists the items' captions, one per line.</summary>
        public void LoadStrings(IList<string> Lines)
        {
            foreach (var line in Lines) Add().Caption = line;
        }

        public TListItem Add()
        {
            var i = new SWF.ListViewItem("");
            var item = new TListItem(i);
            lv.Items.Add(i);
            return item;
        }

        public TListItem Insert(int Index)
        {
            var i = new SWF.ListViewItem("");
            var item = new TListItem(i);
            lv.Items.Insert(Index, i);
            return item;
        }

        public int Count => lv.Items.Count;
        public TListItem this[int Index] => TListItem.Of(lv.Items[Index]);
        public void Clear() => lv.Items.Clear();
        public void Delete(int Index) => lv.Items.RemoveAt(Index);
        public void BeginUpdate() => lv.BeginUpdate();
        public void EndUpdate() => lv.EndUpdate();
    }

    public class TListView : TWinControl
    {
        internal SWF.ListView LV => (SWF.ListView)Ctl;
        readonly TListItems items;
        readonly TListColumns columns;
        TImageList smallImages, largeImages;
        public TLVChangeEvent OnChange;
        public TLVEditedEvent OnEdited;
        bool readOnly;

        public TListView(Component AOwner) : base(AOwner)
        {
            items = new TListItems(LV);
            columns = new TListColumns(LV);
            LV.View = SWF.View.LargeIcon;
            LV.HideSelection = true;
            LV.MultiSelect = false;
            LV.ItemSelectionChanged += (s, e) => { if (!Loading) OnChange?.Invoke(this, TListItem.Of(e.Item), TItemChange.ctState); };
            LV.AfterLabelEdit += (s, e) =>
            {
                if (e.Label == null) return;
                string text = e.Label;
                OnEdited?.Invoke(this, TListItem.Of(LV.Items[e.Item]), ref text);
                e.CancelEdit = true;
                LV.Items[e.Item].Text = text;
            };
        }

        protected override SWF.Control CreateControl() => new SWF.ListView();

        public TListItems Items => items;
        public TListColumns Columns => columns;
        public int SelCount => LV.SelectedIndices.Count;
        public bool MultiSelect { get => LV.MultiSelect; set => LV.MultiSelect = value; }
        public bool HideSelection { get => LV.HideSelection; set => LV.HideSelection = value; }
        public bool RowSelect { get => LV.FullRowSelect; set => LV.FullRowSelect = value; }
        public bool ShowColumnHeaders { get => LV.HeaderStyle != SWF.ColumnHeaderStyle.None; set => LV.HeaderStyle = value ? SWF.ColumnHeaderStyle.Clickable : SWF.ColumnHeaderStyle.None; }
        /// <summary>
        /// As with the tree view, label editing is off until ReadOnly is set to false or
        /// EditCaption is called, whereas a VCL list view that is not read-only allows editing from
        /// the start.
        /// </summary>
        public bool ReadOnly { get => readOnly; set { readOnly = value; LV.LabelEdit = !value; } }

        public TListItem Selected
        {
            get => LV.SelectedItems.Count > 0 ? TListItem.Of(LV.SelectedItems[0]) : null;
            set
            {
                LV.SelectedItems.Clear();
                if (value != null) value.I.Selected = true;
            }
        }

        public int ItemIndex
        {
            get => LV.SelectedIndices.Count > 0 ? LV.SelectedIndices[0] : -1;
            set
            {
                LV.SelectedItems.Clear();
                if (value >= 0 && value < LV.Items.Count) { LV.Items[value].Selected = true; LV.Items[value].Focused = true; }
            }
        }

        public TViewStyle ViewStyle
        {
            get => LV.View == SWF.View.Details ? TViewStyle.vsReport : LV.View == SWF.View.List ? TViewStyle.vsList : LV.View == SWF.View.SmallIcon ? TViewStyle.vsSmallIcon : TViewStyle.vsIcon;
            set => LV.View = value == TViewStyle.vsReport ? SWF.View.Details : value == TViewStyle.vsList ? SWF.View.List : value == TViewStyle.vsSmallIcon ? SWF.View.SmallIcon : SWF.View.LargeIcon;
        }

        public TImageList SmallImages
        {
            get => smallImages;
            set { smallImages = value; LV.SmallImageList = value?.List; }
        }

        public TImageList LargeImages
        {
            get => largeImages;
            set { largeImages = value; LV.LargeImageList = value?.List; }
        }

        public void ClearSelection() => LV.SelectedItems.Clear();
        public void Clear() => LV.Items.Clear();
    }

    /// <summary>Combo box whose items may carry images; the program uses its items and index.</summary>
    public class TComboBoxEx : TCustomComboBox
    {
        /// <summary>
        /// Images and each item's ImageIndex are only stored and never drawn, unlike the VCL, which
        /// shows the image beside each item; ItemsEx also builds a new wrapper on every read, and
        /// ImageIndex lives only on the item object that Add returns, so it is lost once that
        /// object is dropped.
        /// </summary>
        public TImageList Images;
        public TComboBoxEx(Component AOwner) : base(AOwner) { Style = TComboBoxStyle.csDropDownList; }

        public class TComboExItem
        {
            internal TComboBoxEx owner;
            internal int index;
            public string Caption { get => owner.Items.get_Strings(index); set => owner.Items.set_Strings(index, value); }
            public int ImageIndex { get; set; }
        }

        public class TComboExItems
        {
            internal TComboBoxEx owner;
            public TComboExItem Add() { int i = owner.Items.Add(""); return new TComboExItem { owner = owner, index = i }; }
        }

        public TComboExItems ItemsEx => new TComboExItems { owner = this };
    }

    public class TTabSheet : TWinControl
    {
        internal SWF.TabPage Page => (SWF.TabPage)Ctl;
        TPageControl pageControl;
        public TTabSheet(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.TabPage();

        public TPageControl PageControl
        {
            get => pageControl;
            set { pageControl = value; value?.AddPage(this); }
        }

        /// <summary>
        /// TabVisible is only stored: setting it to false leaves the tab shown, while the VCL hides
        /// the tab.
        /// </summary>
        public bool TabVisible { get; set; } = true;
        public int PageIndex => pageControl == null ? -1 : pageControl.TC.TabPages.IndexOf(Page);
    }

    public class TPageControl : TWinControl, Forms.IChildAdopter
    {
        internal SWF.TabControl TC => (SWF.TabControl)Ctl;
        public TNotifyEvent OnChange;

        public TPageControl(Component AOwner) : base(AOwner)
        {
            TC.SelectedIndexChanged += (s, e) => { if (!Loading) OnChange?.Invoke(this); };
        }

        protected override SWF.Control CreateControl() => new SWF.TabControl();

        internal void AddPage(TTabSheet sheet)
        {
            if (!TC.TabPages.Contains(sheet.Page)) TC.TabPages.Add(sheet.Page);
        }

        public bool Adopt(TComponent Child)
        {
            var sheet = Child as TTabSheet;
            if (sheet == null) return false;
            sheet.PageControl = this;
            return true;
        }

        public int PageCount => TC.TabPages.Count;
        public TTabSheet get_Pages(int Index) => (TTabSheet)TC.TabPages[Index].Tag;

        public TTabSheet ActivePage
        {
            get => TC.SelectedTab?.Tag as TTabSheet;
            set { if (value != null) TC.SelectedTab = value.Page; }
        }

        public int ActivePageIndex { get => TC.SelectedIndex; set => TC.SelectedIndex = value; }
    }

    public class TToolButton : TGraphicControl
    {
        /// <summary>
        /// Only MenuItem has an effect here, through Click; ImageIndex and Style are stored but not
        /// applied, so a tbsSeparator or tbsDivider still shows as a button and a tbsCheck button
        /// does not stay down, unlike in the VCL.
        /// </summary>
        public Menus.TMenuItem MenuItem;
        public int ImageIndex;
        public TToolButtonStyle Style;
        public TToolButton(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new ToolButtonControl { FlatStyle = SWF.FlatStyle.Flat, AutoSize = true, AutoSizeMode = SWF.AutoSizeMode.GrowAndShrink, Margin = new SWF.Padding(0) };

        /// <summary>As in the VCL, a tool button is a graphic control: clicking it leaves the focus where it was.</summary>
        class ToolButtonControl : SWF.Button
        {
            public ToolButtonControl() { SetStyle(SWF.ControlStyles.Selectable, false); }
        }

        /// <summary>A button linked to a menu item does what the item does.</summary>
        protected internal override void Click()
        {
            if (OnClick == null && MenuItem != null) MenuItem.Click();
            else base.Click();
        }
    }

    public enum TToolButtonStyle { tbsButton, tbsCheck, tbsDropDown, tbsSeparator, tbsDivider }

    public class TToolBar : TWinControl
    {
        /// <summary>
        /// These fields are only stored; the buttons keep their own sizes and captions whatever
        /// Images, Flat, ShowCaptions, ButtonWidth and ButtonHeight hold, whereas the VCL tool bar
        /// applies them to its buttons.
        /// </summary>
        public TImageList Images;
        public bool Flat;
        public bool ShowCaptions;
        public int ButtonWidth, ButtonHeight;
        public TToolBar(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new SWF.Padding(0, 0, 8, 0) };
    }

    public class TCoolBar : TWinControl
    {
        public TCoolBar(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.FlowLayoutPanel { AutoSize = true };
    }

    public class TStatusBar : TWinControl
    {
        public TStatusBar(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.StatusBar();
        /// <summary>
        /// SimplePanel is only stored: SimpleText is always the bar's text, while in the VCL it
        /// shows only when SimplePanel is true.
        /// </summary>
        public bool SimplePanel;
        public string SimpleText { get => Ctl.Text; set => Ctl.Text = value; }
    }
}
