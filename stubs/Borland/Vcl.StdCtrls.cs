// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.StdCtrls and Borland.Vcl.Buttons):
// labels, edits, memos, buttons, check and radio boxes, group boxes, combo boxes and list boxes
// (owner-drawn, multi-select, drag and drop), on System.Windows.Forms.
namespace Borland.Vcl.StdCtrls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using SWF = System.Windows.Forms;
    using Borland.Delphi.System;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Types;
    using Borland.Vcl.Windows;

    public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList, csOwnerDrawFixed, csOwnerDrawVariable }
    public enum TListBoxStyle { lbStandard, lbOwnerDrawFixed, lbOwnerDrawVariable, lbVirtual, lbVirtualOwnerDraw }
    public enum TScrollStyle { ssNone, ssHorizontal, ssVertical, ssBoth }
    public enum TAlignment { taLeftJustify, taRightJustify, taCenter }
    public enum TCheckBoxState { cbUnchecked, cbChecked, cbGrayed }
    public enum TEditCharCase { ecNormal, ecUpperCase, ecLowerCase }

    public delegate void TDrawItemEvent(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State);

    /// <summary>The items of a list or combo box: a string list that the control's item list follows.</summary>
    internal class ItemStrings : TStrings
    {
        readonly IList target;
        readonly Action<object[]> addRange;
        internal Action Changed;

        internal ItemStrings(IList target, Action<object[]> addRange) { this.target = target; this.addRange = addRange; }

        protected override void Inserted(int Index) { target.Insert(Index, strings[Index]); Changed?.Invoke(); }
        protected override void Deleted(int Index) { target.RemoveAt(Index); Changed?.Invoke(); }
        protected override void Put(int Index) { target[Index] = strings[Index]; Changed?.Invoke(); }

        protected override void Reset()
        {
            target.Clear();
            addRange(strings.ToArray());
            Changed?.Invoke();
        }
    }

    public class TLabel : TGraphicControl
    {
        internal SWF.Label L => (SWF.Label)Ctl;
        public TLabel(Component AOwner) : base(AOwner) { L.AutoSize = true; }
        protected override SWF.Control CreateControl() => new SWF.Label { UseMnemonic = true };
        public bool AutoSize { get => L.AutoSize; set => L.AutoSize = value; }
        /// <summary>
        /// Setting False does nothing, and the value read is only the reverse of AutoSize; in the
        /// VCL WordWrap is a property of its own and can be switched off.
        /// </summary>
        public bool WordWrap { get => !L.AutoSize; set { if (value) L.AutoSize = false; } }
        public bool Transparent { get; set; }
        /// <summary>
        /// Only stored; the VCL moves focus to FocusControl when the label's accelerator key is
        /// pressed.
        /// </summary>
        public TWinControl FocusControl { get; set; }

        public TAlignment Alignment
        {
            // Always reads taLeftJustify, whatever was set; the VCL returns the alignment last
            // given.
            get => TAlignment.taLeftJustify;
            set => L.TextAlign = value == TAlignment.taCenter ? ContentAlignment.TopCenter : value == TAlignment.taRightJustify ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
        }
    }

    public class TCustomEdit : TWinControl
    {
        internal SWF.TextBox T => (SWF.TextBox)Ctl;
        public TNotifyEvent OnChange;

        public TCustomEdit(Component AOwner) : base(AOwner)
        {
            Ctl.TextChanged += (s, e) => { if (!Loading) OnChange?.Invoke(this); };
        }

        protected override SWF.Control CreateControl() => new SWF.TextBox();
        public bool ReadOnly { get => T.ReadOnly; set => T.ReadOnly = value; }
        /// <summary>
        /// 0 becomes 32767, so reading after MaxLength = 0 gives 32767; in the VCL 0 means no limit
        /// and reads back as 0.
        /// </summary>
        public int MaxLength { get => T.MaxLength; set => T.MaxLength = value == 0 ? 32767 : value; }
        public char PasswordChar { get => T.PasswordChar; set => T.PasswordChar = value; }
        /// <summary>
        /// Always reads ecNormal, whatever was set; the VCL returns the case last given.
        /// </summary>
        public TEditCharCase CharCase { get => TEditCharCase.ecNormal; set => T.CharacterCasing = value == TEditCharCase.ecUpperCase ? SWF.CharacterCasing.Upper : value == TEditCharCase.ecLowerCase ? SWF.CharacterCasing.Lower : SWF.CharacterCasing.Normal; }
        public void SelectAll() => T.SelectAll();
    }

    public class TEdit : TCustomEdit
    {
        public TEdit(Component AOwner) : base(AOwner) { }
    }

    /// <summary>Lines of a memo: read from and written back to the memo's text.</summary>
    internal class MemoStrings : TStrings
    {
        readonly TMemo memo;
        bool writing;
        internal MemoStrings(TMemo memo) { this.memo = memo; }

        protected override void Fetch()
        {
            if (writing) return;
            string t = memo.Ctl.Text;
            var lines = new List<string>(t.Length == 0 ? new string[0] : t.Replace("\r\n", "\n").Split('\n'));
            Refill(lines);
        }

        void Write()
        {
            writing = true;
            try { memo.Ctl.Text = string.Join("\r\n", strings); }
            finally { writing = false; }
        }

        protected override void Inserted(int Index) => Write();
        protected override void Deleted(int Index) => Write();
        protected override void Put(int Index) => Write();
        protected override void Reset() => Write();
    }

    public class TMemo : TCustomEdit
    {
        readonly MemoStrings lines;

        public TMemo(Component AOwner) : base(AOwner)
        {
            T.Multiline = true;
            T.AcceptsReturn = true;
            T.WordWrap = true;
            lines = new MemoStrings(this);
        }

        public TStrings Lines { get => lines; set => lines.Assign(value); }

        /// <summary>The text with CR LF between lines, as a Windows memo has it (the framework's memo gives a bare LF).</summary>
        public override string Text { get => Ctl.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"); set => base.Text = value; }
        public bool WordWrap { get => T.WordWrap; set => T.WordWrap = value; }
        public bool WantReturns { get => T.AcceptsReturn; set => T.AcceptsReturn = value; }

        public TScrollStyle ScrollBars
        {
            // Always reads ssNone, whatever was set; the VCL returns the scroll bars last given.
            get => TScrollStyle.ssNone;
            set => T.ScrollBars = value == TScrollStyle.ssBoth ? SWF.ScrollBars.Both : value == TScrollStyle.ssVertical ? SWF.ScrollBars.Vertical : value == TScrollStyle.ssHorizontal ? SWF.ScrollBars.Horizontal : SWF.ScrollBars.None;
        }
    }

    public class TButtonControl : TWinControl
    {
        public TButtonControl(Component AOwner) : base(AOwner) { }
    }

    public class TButton : TButtonControl
    {
        public TModalResult ModalResult;

        public TButton(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.Button { UseMnemonic = true };

        /// <summary>The form takes the button's ModalResult first, then OnClick runs (and may undo it).</summary>
        protected internal override void Click()
        {
            var form = GetParentForm();
            if (form != null && ModalResult != TModalResult.mrNone) form.ModalResult = ModalResult;
            base.Click();
        }

        /// <summary>Clicks the button as the user would.</summary>
        public void PerformClick() => Click();

        public bool Default
        {
            get => false;
            // Reads False even after True was set, setting False leaves the form's accept button
            // as it was, and it acts only when the owner is a form; the VCL keeps the value and
            // works through the button's parent form.
            set { if (value) DeferToForm(f => f.Form.AcceptButton = (SWF.IButtonControl)Ctl); }
        }

        /// <summary>Esc clicks the button; the click's result stays the button's own ModalResult.</summary>
        public bool Cancel
        {
            get => false;
            // As with Default, it reads False and acts only when the owner is a form.
            set { if (value) DeferToForm(f => { f.Form.CancelButton = (SWF.IButtonControl)Ctl; ((SWF.Button)Ctl).DialogResult = SWF.DialogResult.None; }); }
        }

        void DeferToForm(Action<Forms.TCustomForm> a)
        {
            var f = FOwner as Forms.TCustomForm;
            if (f != null) a(f);
        }
    }

    public class TCheckBox : TButtonControl
    {
        internal SWF.CheckBox C => (SWF.CheckBox)Ctl;

        /// <summary>OnClick runs whenever Checked changes, by the user or by the program.</summary>
        public TCheckBox(Component AOwner) : base(AOwner)
        {
            C.CheckedChanged += (s, e) => { if (!Loading) OnClick?.Invoke(this); };
        }

        protected override SWF.Control CreateControl() => new SWF.CheckBox { UseMnemonic = true };
        /// <summary>
        /// Does nothing here; in the VCL a check box's Click runs OnClick.
        /// </summary>
        protected internal override void Click() { }
        public bool Checked { get => C.Checked; set => C.Checked = value; }
        public bool AllowGrayed { get => C.ThreeState; set => C.ThreeState = value; }

        public TCheckBoxState State
        {
            get => C.CheckState == SWF.CheckState.Checked ? TCheckBoxState.cbChecked : C.CheckState == SWF.CheckState.Indeterminate ? TCheckBoxState.cbGrayed : TCheckBoxState.cbUnchecked;
            set => C.CheckState = value == TCheckBoxState.cbChecked ? SWF.CheckState.Checked : value == TCheckBoxState.cbGrayed ? SWF.CheckState.Indeterminate : SWF.CheckState.Unchecked;
        }
    }

    public class TRadioButton : TButtonControl
    {
        internal SWF.RadioButton R => (SWF.RadioButton)Ctl;

        /// <summary>OnClick runs whenever the button becomes checked.</summary>
        public TRadioButton(Component AOwner) : base(AOwner)
        {
            R.CheckedChanged += (s, e) => { if (!Loading && R.Checked) OnClick?.Invoke(this); };
        }

        protected override SWF.Control CreateControl() => new SWF.RadioButton { UseMnemonic = true };
        protected internal override void Click() { }
        public bool Checked { get => R.Checked; set => R.Checked = value; }
    }

    public class TGroupBox : TCustomControl
    {
        public TGroupBox(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.GroupBox();
    }

    /// <summary>Base of combo boxes: items, selection, owner drawing and the VCL's virtual hooks.</summary>
    public class TCustomComboBox : TWinControl
    {
        internal SWF.ComboBox CB => (SWF.ComboBox)Ctl;
        readonly ItemStrings items;
        readonly TCanvas canvas = new TCanvas();
        TComboBoxStyle style;
        public TNotifyEvent OnChange;
        public TNotifyEvent OnSelect;
        public TNotifyEvent OnDropDown;
        public TNotifyEvent OnCloseUp;
        public TDrawItemEvent OnDrawItem;

        public TCustomComboBox(Component AOwner) : base(AOwner)
        {
            items = new ItemStrings(CB.Items, CB.Items.AddRange);
            canvas.GraphicsSource = () => Ctl.CreateGraphics();
            CB.SelectionChangeCommitted += (s, e) => { if (!Loading) Select(); };
            CB.TextUpdate += (s, e) => { if (!Loading) Change(); };
            CB.DropDownClosed += (s, e) => CloseUp();
            CB.DropDown += (s, e) => OnDropDown?.Invoke(this);
            CB.KeyDown += (s, e) => { ushort k = (ushort)e.KeyCode; KeyDown(ref k, Shift()); if (k == 0) e.Handled = true; };
            CB.KeyPress += (s, e) => { char c = e.KeyChar; KeyPress(ref c); e.KeyChar = c; if (c == '\0') e.Handled = true; };
            CB.DrawItem += DrawItemEvent;
            CB.DropDownStyle = SWF.ComboBoxStyle.DropDown;
        }

        protected override SWF.Control CreateControl() => new SWF.ComboBox();

        public TStrings Items { get => items; set => items.Assign(value); }
        public TCanvas Canvas => canvas;
        public int DropDownCount { get => CB.MaxDropDownItems; set => CB.MaxDropDownItems = Math.Max(1, value); }
        /// <summary>
        /// Reads False, and only the items present when True is set are sorted, so items added
        /// later stay in insertion order; a sorted VCL combo box keeps every insert in order.
        /// </summary>
        public bool Sorted { get => false; set { if (value) { var l = new TStringList { Sorted = true }; l.Assign(items); items.Assign(l); } } }
        public int ItemHeight { get => CB.ItemHeight; set => CB.ItemHeight = value; }

        public int ItemIndex
        {
            get => CB.SelectedIndex;
            set => CB.SelectedIndex = value < CB.Items.Count ? value : -1;
        }

        public override string Text
        {
            get => CB.Text;
            set
            {
                if (style == TComboBoxStyle.csDropDownList) CB.SelectedIndex = CB.Items.IndexOf(value ?? "");
                else CB.Text = value ?? "";
            }
        }

        public TComboBoxStyle Style
        {
            get => style;
            set
            {
                style = value;
                CB.DropDownStyle = value == TComboBoxStyle.csSimple ? SWF.ComboBoxStyle.Simple
                    : value == TComboBoxStyle.csDropDown ? SWF.ComboBoxStyle.DropDown : SWF.ComboBoxStyle.DropDownList;
                CB.DrawMode = value == TComboBoxStyle.csOwnerDrawFixed ? SWF.DrawMode.OwnerDrawFixed
                    : value == TComboBoxStyle.csOwnerDrawVariable ? SWF.DrawMode.OwnerDrawVariable : SWF.DrawMode.Normal;
            }
        }

        public TNotifyEvent get_OnSelect() => OnSelect;

        protected internal virtual void Change() => OnChange?.Invoke(this);

        /// <summary>The user picked an item: OnSelect if assigned, else OnChange.</summary>
        protected internal virtual void Select()
        {
            if (OnSelect != null) OnSelect(this); else Change();
        }

        protected internal virtual void CloseUp() => OnCloseUp?.Invoke(this);
        protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift) { }
        protected internal virtual void KeyPress(ref char Key) { }

        void DrawItemEvent(object sender, SWF.DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var selected = (e.State & SWF.DrawItemState.Selected) != 0;
            canvas.Graphics = e.Graphics;
            canvas.Brush.Color = selected ? TColor.clHighlight : Color;
            canvas.Font.FromFont(Ctl.Font);
            canvas.Font.Color = selected ? TColor.clHighlightText : Font.Color;
            var state = (selected ? TOwnerDrawState.odSelected : 0) | ((e.State & SWF.DrawItemState.Focus) != 0 ? TOwnerDrawState.odFocused : 0)
                      | ((e.State & SWF.DrawItemState.ComboBoxEdit) != 0 ? TOwnerDrawState.odComboBoxEdit : 0);
            try { DrawItem(e.Index, new TRect(e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom), state); }
            finally { canvas.Graphics = null; }
        }

        protected internal virtual void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
        {
            if (OnDrawItem != null) { OnDrawItem(this, Index, Rect, State); return; }
            canvas.FillRect(Rect);
            canvas.TextOut(Rect.Left + 2, Rect.Top, items.get_Strings(Index));
        }

        public class Meta : TClassRef
        {
            public static Meta Instance = new Meta();
            public Meta() { FInstanceTypeHandle = typeof(TCustomComboBox).TypeHandle; }
            public virtual object Create(Component AOwner) => new TCustomComboBox(AOwner);
        }
    }

    public class TComboBox : TCustomComboBox
    {
        public TComboBox(Component AOwner) : base(AOwner) { }
    }

    /// <summary>List box: items, caret (ItemIndex) and per-item selection, owner drawing, drag and drop.</summary>
    public class TCustomListBox : TWinControl
    {
        internal SWF.ListBox LB => (SWF.ListBox)Ctl;
        readonly ItemStrings items;
        readonly TCanvas canvas = new TCanvas();
        TListBoxStyle style;
        bool multiSelect;
        int caret = -1;
        public TDrawItemEvent OnDrawItem;

        public TCustomListBox(Component AOwner) : base(AOwner)
        {
            items = new ItemStrings(LB.Items, LB.Items.AddRange) { Changed = ItemsChanged };
            canvas.GraphicsSource = () => Ctl.CreateGraphics();
            LB.IntegralHeight = false;
            LB.DrawItem += DrawItemEvent;
            LB.MouseDown += (s, e) => { int i = LB.IndexFromPoint(e.Location); if (i >= 0) caret = i; };
            LB.KeyUp += (s, e) => { if (LB.SelectedIndices.Count == 1) caret = LB.SelectedIndex; };
        }

        protected override SWF.Control CreateControl() => new SWF.ListBox();

        /// <summary>
        /// Keeps the caret on an item, and has the whole list repainted from the message loop, as
        /// Windows does once the program has finished changing its items and what they draw from.
        /// </summary>
        void ItemsChanged()
        {
            if (caret >= LB.Items.Count) caret = LB.Items.Count - 1;
            if (LB.IsHandleCreated) LB.BeginInvoke((Action)LB.Invalidate);
        }

        public TStrings Items { get => items; set => items.Assign(value); }
        public TCanvas Canvas => canvas;
        public int ItemHeight { get => LB.ItemHeight; set => LB.ItemHeight = value; }
        public int TopIndex { get => LB.TopIndex; set => LB.TopIndex = value; }
        public bool Sorted { get => LB.Sorted; set => LB.Sorted = value; }
        /// <summary>
        /// Only stored; a multi-select list here always takes Shift and Ctrl selection, while the
        /// VCL with ExtendedSelect False toggles items by plain clicks.
        /// </summary>
        public bool ExtendedSelect { get; set; } = true;
        public int SelCount => LB.SelectedIndices.Count;

        /// <summary>Width in pixels the horizontal scroll bar scrolls over.</summary>
        public int ScrollWidth
        {
            get => scrollWidth;
            set
            {
                // The framework repaints the list at once when its scroll range changes; Windows
                // repaints later, from the message loop, and the program relies on that.
                scrollWidth = value;
                if (LB.IsHandleCreated) LB.BeginInvoke((Action)ApplyScrollWidth); else ApplyScrollWidth();
            }
        }

        int scrollWidth;

        void ApplyScrollWidth()
        {
            LB.HorizontalScrollbar = scrollWidth > 0;
            LB.HorizontalExtent = scrollWidth;
        }

        public bool MultiSelect
        {
            get => multiSelect;
            set
            {
                multiSelect = value;
                LB.SelectionMode = value ? SWF.SelectionMode.MultiExtended : SWF.SelectionMode.One;
            }
        }

        public TListBoxStyle Style
        {
            get => style;
            set
            {
                style = value;
                LB.DrawMode = value == TListBoxStyle.lbOwnerDrawFixed ? SWF.DrawMode.OwnerDrawFixed
                    : value == TListBoxStyle.lbOwnerDrawVariable ? SWF.DrawMode.OwnerDrawVariable : SWF.DrawMode.Normal;
            }
        }

        /// <summary>The focused item; in a multi-select list it moves without changing the selection.</summary>
        public int ItemIndex
        {
            get
            {
                if (!multiSelect) return LB.SelectedIndex;
                return LB.Items.Count == 0 ? -1 : caret;
            }
            set
            {
                if (!multiSelect) { LB.SelectedIndex = value < LB.Items.Count ? value : -1; return; }
                if (value >= -1 && value < LB.Items.Count) caret = value;
                // Only scrolls up: an item below the visible area stays hidden, where the VCL's
                // caret index scrolls it at least partly into view.
                if (value >= 0 && value < LB.Items.Count) LB.TopIndex = Math.Min(LB.TopIndex, value);
            }
        }

        /// <summary>Whether item Index is selected (Selected[Index]).</summary>
        public bool this[int Index]
        {
            get => LB.GetSelected(Index);
            set => LB.SetSelected(Index, value);
        }

        public void ClearSelection() => LB.ClearSelected();
        public void SelectAll() { for (int i = 0; i < LB.Items.Count; i++) LB.SetSelected(i, true); }

        /// <summary>The item at Pos; past the last item, Count unless Existing asks for -1.</summary>
        public int ItemAtPos(TPoint Pos, bool Existing)
        {
            int i = LB.IndexFromPoint(Pos.X, Pos.Y);
            if (i >= 0 && i < LB.Items.Count && LB.GetItemRectangle(i).Contains(Pos.X, Pos.Y)) return i;
            if (Existing) return -1;
            // A point above the first item gives 0 and any other point off the items gives Count;
            // the VCL gives -1 for a point outside the client area whatever Existing says.
            return LB.Items.Count > 0 && Pos.Y < LB.GetItemRectangle(0).Top ? 0 : LB.Items.Count;
        }

        public TRect ItemRect(int Index)
        {
            var r = LB.GetItemRectangle(Index);
            return new TRect(r.Left, r.Top, r.Right, r.Bottom);
        }

        public override TColor Color
        {
            get => base.Color;
            set { base.Color = value; Ctl.Invalidate(); }
        }

        void DrawItemEvent(object sender, SWF.DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= LB.Items.Count) return;
            bool selected = (e.State & SWF.DrawItemState.Selected) != 0;
            canvas.Graphics = e.Graphics;
            canvas.Brush.Color = selected ? TColor.clHighlight : Color;
            canvas.Font.FromFont(Ctl.Font);
            canvas.Font.Color = selected ? TColor.clHighlightText : Borland.Vcl.Graphics.Unit.FromColor(Ctl.ForeColor);
            var state = (selected ? TOwnerDrawState.odSelected : 0) | ((e.State & SWF.DrawItemState.Focus) != 0 ? TOwnerDrawState.odFocused : 0);
            var rect = new TRect(e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
            try
            {
                if (OnDrawItem != null) OnDrawItem(this, e.Index, rect, state);
                else
                {
                    canvas.FillRect(rect);
                    canvas.TextOut(rect.Left + 2, rect.Top, items.get_Strings(e.Index));
                }
            }
            finally { canvas.Graphics = null; }
        }
    }

    public class TListBox : TCustomListBox
    {
        public TListBox(Component AOwner) : base(AOwner) { }
    }

    public class TScrollBox : TWinControl
    {
        public TScrollBox(Component AOwner) : base(AOwner) { Ctl.Controls.Clear(); }
        protected override SWF.Control CreateControl() => new SWF.Panel { AutoScroll = true };
    }
}

namespace Borland.Vcl.Buttons
{
    using System.ComponentModel;
    using SWF = System.Windows.Forms;
    using Borland.Vcl.Controls;
    using Borland.Vcl.StdCtrls;

    public enum TBitBtnKind { bkCustom, bkOK, bkCancel, bkHelp, bkYes, bkNo, bkClose, bkAbort, bkRetry, bkIgnore, bkAll }
    public enum TButtonLayout { blGlyphLeft, blGlyphRight, blGlyphTop, blGlyphBottom }

    /// <summary>Button with a kind that gives its caption and modal result (bkClose closes the form).</summary>
    public class TBitBtn : TButton
    {
        TBitBtnKind kind;
        public TButtonLayout Layout;
        public TBitBtn(Component AOwner) : base(AOwner) { }

        public TBitBtnKind Kind
        {
            get => kind;
            set
            {
                // As the VCL: setting the kind it already has changes nothing; a change at run time
                // also gives the kind's caption.
                if (value == kind) return;
                kind = value;
                string[] captions = { null, "OK", "Cancel", "&Help", "&Yes", "&No", "&Close", "Abort", "&Retry", "&Ignore", "&All" };
                TModalResult[] results = { TModalResult.mrNone, TModalResult.mrOk, TModalResult.mrCancel, TModalResult.mrNone, TModalResult.mrYes, TModalResult.mrNo, TModalResult.mrNone, TModalResult.mrAbort, TModalResult.mrRetry, TModalResult.mrIgnore, TModalResult.mrAll };
                if (captions[(int)value] != null && (string.IsNullOrEmpty(Caption) || !Loading)) Caption = captions[(int)value];
                // bkCustom resets ModalResult to mrNone here; the VCL leaves caption and result as
                // they are when the kind becomes bkCustom.
                ModalResult = results[(int)value];
                // Only bkCancel sets Cancel, and Default is never set; the VCL sets Default for
                // bkOK and bkYes and Cancel for bkCancel and bkNo.
                if (value == TBitBtnKind.bkCancel) Cancel = true;
            }
        }

        protected internal override void Click()
        {
            base.Click();
            if (kind == TBitBtnKind.bkClose) GetParentForm()?.Close();
        }
    }

    public class TSpeedButton : TGraphicControl
    {
        public TSpeedButton(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.Button { FlatStyle = SWF.FlatStyle.Flat };
    }
}
