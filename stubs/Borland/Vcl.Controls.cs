// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.Controls): the control base classes,
// each one wrapping a System.Windows.Forms control, with the VCL's events, drag and drop, and
// docking of tool windows into dock sites.
namespace Borland.Vcl.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using SWF = System.Windows.Forms;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Types;

    public enum TModalResult { mrNone = 0, mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10 }
    public enum TDragState { dsDragEnter, dsDragLeave, dsDragMove }
    public enum TMouseButton { mbLeft, mbRight, mbMiddle }
    public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient }
    public enum TDragMode { dmManual, dmAutomatic }
    public enum TDragKind { dkDrag, dkDock }
    [Flags] public enum TAnchors { akLeft = 1, akTop = 2, akRight = 4, akBottom = 8 }

    public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
    public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
    public delegate void TDragOverEvent(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept);
    public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
    public delegate void TDockOverEvent(object Sender, TDragDockObject Source, int X, int Y, TDragState State, ref bool Accept);
    public delegate void TDockDropEvent(object Sender, TDragDockObject Source, int X, int Y);
    public delegate void TUnDockEvent(object Sender, TControl Client, TWinControl NewTarget, ref bool Allow);

    /// <summary>A visual component: wraps the framework control in Ctl (whose Tag points back here).</summary>
    public class TControl : TComponent
    {
        protected internal readonly SWF.Control Ctl;
        TWinControl parent;
        protected internal bool FVisible = true;
        TFont font;
        TAlign align;

        public TNotifyEvent OnClick;
        public TNotifyEvent OnDblClick;
        public TMouseEvent OnMouseUp;
        public TMouseEvent OnMouseDown;
        public TDragOverEvent OnDragOver;
        public TDragDropEvent OnDragDrop;
        public TDragMode DragMode;
        /// <summary>
        /// DragKind is only stored: dkDock does not let the user drag the control into a dock site
        /// as in the VCL, so docking happens only through ManualDock.
        /// </summary>
        public TDragKind DragKind;
        /// <summary>
        /// Hint and ShowHint are only stored: no tooltip ever appears, unlike the VCL.
        /// </summary>
        public string Hint = "";
        public bool ShowHint;
        public bool ParentFont = true;

        public TControl(Component AOwner) : base(AOwner)
        {
            Ctl = CreateControl();
            Ctl.Tag = this;
            Ctl.Click += (s, e) => { if (!Loading) Click(); };
            Ctl.DoubleClick += (s, e) => { if (!Loading) OnDblClick?.Invoke(this); };
            Ctl.MouseDown += (s, e) => MouseDown(e);
            Ctl.MouseMove += (s, e) => MouseMove(e);
            Ctl.MouseUp += (s, e) => OnMouseUp?.Invoke(this, Button(e.Button), Shift(), e.X, e.Y);
            // Any control is asked, through its OnDragOver, whether it takes a drop.
            Ctl.AllowDrop = true;
            Ctl.DragEnter += (s, e) => DragOverEvent(e, TDragState.dsDragEnter);
            Ctl.DragOver += (s, e) => DragOverEvent(e, TDragState.dsDragMove);
            Ctl.DragDrop += (s, e) => DragDropEvent(e);
        }

        protected virtual SWF.Control CreateControl() => new SWF.Control();

        internal bool Loading => FLoading;

        protected internal virtual void Click() => OnClick?.Invoke(this);

        static TMouseButton Button(SWF.MouseButtons b) => b == SWF.MouseButtons.Right ? TMouseButton.mbRight : b == SWF.MouseButtons.Middle ? TMouseButton.mbMiddle : TMouseButton.mbLeft;

        internal static TShiftState Shift()
        {
            TShiftState s = 0;
            var m = SWF.Control.ModifierKeys;
            if ((m & SWF.Keys.Shift) != 0) s |= TShiftState.ssShift;
            if ((m & SWF.Keys.Control) != 0) s |= TShiftState.ssCtrl;
            if ((m & SWF.Keys.Alt) != 0) s |= TShiftState.ssAlt;
            return s;
        }

        Point dragStart;
        bool dragArmed;

        void MouseDown(SWF.MouseEventArgs e)
        {
            OnMouseDown?.Invoke(this, Button(e.Button), Shift(), e.X, e.Y);
            dragArmed = DragMode == TDragMode.dmAutomatic && e.Button == SWF.MouseButtons.Left;
            dragStart = e.Location;
        }

        void MouseMove(SWF.MouseEventArgs e)
        {
            if (!dragArmed || e.Button != SWF.MouseButtons.Left) return;
            if (Math.Abs(e.X - dragStart.X) + Math.Abs(e.Y - dragStart.Y) < 5) return;
            dragArmed = false;
            BeginDrag(true);
        }

        /// <summary>Starts dragging this control; drop targets receive it as the Source.</summary>
        public void BeginDrag(bool Immediate)
        {
            // Immediate is ignored and the drag starts at once, whereas the VCL, when Immediate is
            // false, waits until the mouse has moved a few pixels.
            Ctl.DoDragDrop(new SWF.DataObject(typeof(TControl).FullName, this), SWF.DragDropEffects.Copy | SWF.DragDropEffects.Move);
        }

        static object DragSource(SWF.DragEventArgs e) => e.Data.GetData(typeof(TControl).FullName);

        void DragOverEvent(SWF.DragEventArgs e, TDragState state)
        {
            var p = Ctl.PointToClient(new Point(e.X, e.Y));
            bool accept = false;
            object source = DragSource(e);
            if (OnDragOver != null && source != null) OnDragOver(this, source, p.X, p.Y, state, ref accept);
            e.Effect = accept ? SWF.DragDropEffects.Copy : SWF.DragDropEffects.None;
        }

        void DragDropEvent(SWF.DragEventArgs e)
        {
            var p = Ctl.PointToClient(new Point(e.X, e.Y));
            object source = DragSource(e);
            if (source != null) OnDragDrop?.Invoke(this, source, p.X, p.Y);
        }

        /// <summary>Drops Source on this control at (X, Y) as a finished drag would.</summary>
        public void DragDrop(object Source, int X, int Y)
        {
            bool accept = false;
            OnDragOver?.Invoke(this, Source, X, Y, TDragState.dsDragMove, ref accept);
            if (accept) OnDragDrop?.Invoke(this, Source, X, Y);
        }

        public TWinControl Parent
        {
            get => parent;
            set
            {
                parent = value;
                SetParentControl(value?.ClientControl);
            }
        }

        protected internal virtual void SetParentControl(SWF.Control p)
        {
            Ctl.Parent = p;
        }

        public string Caption { get => Ctl.Text; set => Ctl.Text = value ?? ""; }
        public virtual string Text { get => Ctl.Text; set => Ctl.Text = value ?? ""; }
        public virtual bool Enabled { get => Ctl.Enabled; set => Ctl.Enabled = value; }

        public bool Visible
        {
            get => FVisible;
            set { FVisible = value; SetVisible(value); }
        }

        protected virtual void SetVisible(bool value) => Ctl.Visible = value;

        /// <summary>Whether the control is on screen now.</summary>
        public bool Showing => Ctl.Visible;

        public int Left { get => Ctl.Left; set => Ctl.Left = value; }
        public int Top { get => Ctl.Top; set => Ctl.Top = value; }
        public virtual int Width { get => Ctl.Width; set => Ctl.Width = value; }
        public virtual int Height { get => Ctl.Height; set => Ctl.Height = value; }
        public int ClientWidth { get => Ctl.ClientSize.Width; set => Ctl.ClientSize = new Size(value, Ctl.ClientSize.Height); }
        public int ClientHeight { get => Ctl.ClientSize.Height; set => Ctl.ClientSize = new Size(Ctl.ClientSize.Width, value); }
        public TRect BoundsRect => new TRect(Left, Top, Left + Width, Top + Height);

        public TAlign Align
        {
            get => align;
            set
            {
                align = value;
                Ctl.Dock = value == TAlign.alTop ? SWF.DockStyle.Top : value == TAlign.alBottom ? SWF.DockStyle.Bottom
                    : value == TAlign.alLeft ? SWF.DockStyle.Left : value == TAlign.alRight ? SWF.DockStyle.Right
                    : value == TAlign.alClient ? SWF.DockStyle.Fill : SWF.DockStyle.None;
                // Later aligned controls go inside earlier ones, as the VCL aligns in creation order.
                if (value != TAlign.alNone) Ctl.BringToFront();
            }
        }

        public TAnchors Anchors
        {
            get
            {
                var a = Ctl.Anchor;
                return ((a & SWF.AnchorStyles.Left) != 0 ? TAnchors.akLeft : 0) | ((a & SWF.AnchorStyles.Top) != 0 ? TAnchors.akTop : 0)
                     | ((a & SWF.AnchorStyles.Right) != 0 ? TAnchors.akRight : 0) | ((a & SWF.AnchorStyles.Bottom) != 0 ? TAnchors.akBottom : 0);
            }
            set
            {
                Ctl.Anchor = ((value & TAnchors.akLeft) != 0 ? SWF.AnchorStyles.Left : 0) | ((value & TAnchors.akTop) != 0 ? SWF.AnchorStyles.Top : 0)
                           | ((value & TAnchors.akRight) != 0 ? SWF.AnchorStyles.Right : 0) | ((value & TAnchors.akBottom) != 0 ? SWF.AnchorStyles.Bottom : 0);
            }
        }

        public virtual TColor Color
        {
            get => Borland.Vcl.Graphics.Unit.FromColor(Ctl.BackColor);
            set => Ctl.BackColor = Borland.Vcl.Graphics.Unit.ToColor(value);
        }

        public TFont Font
        {
            get
            {
                if (font == null)
                {
                    font = new TFont();
                    font.FromFont(Ctl.Font);
                    font.Color = Borland.Vcl.Graphics.Unit.FromColor(Ctl.ForeColor);
                    font.Changed += FontChanged;
                }
                return font;
            }
            set => Font.Assign(value);
        }

        protected virtual void FontChanged()
        {
            ParentFont = false;
            Ctl.Font = font.ToFont();
            Ctl.ForeColor = Borland.Vcl.Graphics.Unit.ToColor(font.Color);
        }

        Menus.TPopupMenu popupMenu;
        public Menus.TPopupMenu PopupMenu
        {
            get => popupMenu;
            set { popupMenu = value; Ctl.ContextMenu = value?.CM; }
        }

        public void Refresh() => Ctl.Refresh();
        public void Invalidate() => Ctl.Invalidate();
        public void Repaint() => Ctl.Refresh();
        public virtual void Show() => Visible = true;
        public virtual void Hide() => Visible = false;
        public void BringToFront() => Ctl.BringToFront();

        /// <summary>The dock site this control is docked into, or null when it floats.</summary>
        public TWinControl HostDockSite { get; internal set; }

        /// <summary>The form this control is on.</summary>
        public Forms.TCustomForm GetParentForm()
        {
            for (var c = Ctl; c != null; c = c.Parent)
                if (c.Tag is Forms.TCustomForm f) return f;
            return null;
        }

        /// <summary>Docks this control into NewDockSite, as dropping it there would (again when it is there already).</summary>
        public void ManualDock(TWinControl NewDockSite)
        {
            var old = HostDockSite;
            var source = new TDragDockObject(this) { DockRect = new TRect(0, 0, Width, Height) };
            if (NewDockSite == null)
            {
                ManualFloat(source.DockRect);
                return;
            }
            if (old != null && old != NewDockSite && !UnDockAllowed(old, NewDockSite)) return;
            bool accept = true;
            NewDockSite.OnDockOver?.Invoke(NewDockSite, source, 0, 0, TDragState.dsDragMove, ref accept);
            if (!accept) return;
            if (old != NewDockSite)
            {
                old?.RemoveDockClient(this);
                HostDockSite = NewDockSite;
                NewDockSite.AddDockClient(this);
            }
            NewDockSite.OnDockDrop?.Invoke(NewDockSite, source, 0, 0);
        }

        /// <summary>Asks the dock site, through its OnUnDock, to let this control go.</summary>
        bool UnDockAllowed(TWinControl site, TWinControl target)
        {
            bool allow = true;
            site.OnUnDock?.Invoke(site, this, target, ref allow);
            return allow;
        }

        /// <summary>Takes this control out of its dock site into a window of its own at Rect.</summary>
        public virtual void ManualFloat(TRect Rect)
        {
            var old = HostDockSite;
            if (old != null && !UnDockAllowed(old, null)) return;
            HostDockSite = null;
            old?.RemoveDockClient(this);
            Float(Rect);
        }

        protected internal virtual void Float(TRect Rect)
        {
            Ctl.Parent = null;
            Ctl.Bounds = Rectangle.FromLTRB(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
        }

        protected internal virtual void Dock(SWF.Control site) { Ctl.Parent = site; }

        public override void Dispose()
        {
            if (!Disposed_) Ctl.Dispose();
            base.Dispose();
        }
    }

    public class TDragDockObject
    {
        public TDragDockObject(TControl AControl) { Control = AControl; }
        public TRect DockRect { get; set; }
        public TControl Control { get; }
    }

    /// <summary>A control that can hold other controls, take the focus and be a dock site.</summary>
    public class TWinControl : TControl
    {
        public TKeyEvent OnKeyUp;
        public TKeyEvent OnKeyDown;
        public TNotifyEvent OnEnter;
        public TNotifyEvent OnExit;
        public TDockOverEvent OnDockOver;
        public TDockDropEvent OnDockDrop;
        public TUnDockEvent OnUnDock;
        public bool DockSite;
        public bool TabStop { get => Ctl.TabStop; set => Ctl.TabStop = value; }
        public int TabOrder { get => Ctl.TabIndex; set => Ctl.TabIndex = value; }
        internal readonly List<TControl> DockClients = new List<TControl>();
        bool autoSize;

        public TWinControl(Component AOwner) : base(AOwner)
        {
            Ctl.KeyUp += (s, e) => KeyEvent(OnKeyUp, e);
            Ctl.KeyDown += (s, e) => KeyEvent(OnKeyDown, e);
            Ctl.Enter += (s, e) => { GetParentForm()?.NoteActive(this); OnEnter?.Invoke(this); };
            Ctl.Leave += (s, e) => OnExit?.Invoke(this);
            Ctl.HandleCreated += (s, e) => CreateWnd();
            // An auto-sized dock site with nothing shown in it stays collapsed, also when the window
            // system reports an older size late.
            Ctl.SizeChanged += (s, e) => { if (autoSize && DockSite && VisibleDockClientCount == 0) Collapse(); };
        }

        void KeyEvent(TKeyEvent handler, SWF.KeyEventArgs e)
        {
            if (handler == null) return;
            ushort key = (ushort)e.KeyCode;
            handler(this, ref key, Shift());
            if (key == 0) e.Handled = true;
        }

        /// <summary>The framework control that holds this control's children.</summary>
        protected internal virtual SWF.Control ClientControl => Ctl;

        public IntPtr Handle => Ctl.Handle;
        public bool HandleAllocated() => Ctl.IsHandleCreated;
        protected internal virtual void CreateWnd() { }

        public bool Focused() => Ctl.Focused;

        /// <summary>Makes this the active control of its form, focusing it now or once the form shows.</summary>
        public void SetFocus()
        {
            var form = GetParentForm();
            form?.SetActive(this);
            if (Ctl.CanFocus) Ctl.Focus();
        }

        /// <summary>
        /// Only this control's own Enabled and Visible count here, whereas the VCL's CanFocus also
        /// requires every parent up to the form to be visible and enabled.
        /// </summary>
        public bool CanFocus() => Ctl.Enabled && Visible;

        public virtual bool AutoSize
        {
            get => autoSize;
            set
            {
                autoSize = value;
                if (value && DockSite && VisibleDockClientCount == 0) Collapse();
            }
        }

        void Collapse()
        {
            if (Align == TAlign.alBottom || Align == TAlign.alTop) Height = 0; else Width = 0;
        }

        public int VisibleDockClientCount
        {
            get
            {
                int n = 0;
                foreach (var c in DockClients) if (c.Visible) n++;
                return n;
            }
        }

        public int DockClientCount => DockClients.Count;
        public TControl get_DockClients(int Index) => DockClients[Index];

        internal void AddDockClient(TControl c)
        {
            DockClients.Add(c);
            if (Align == TAlign.alBottom || Align == TAlign.alTop) { if (Height < 40) Height = Math.Max(c.Height, 120); }
            else if (Width < 40) Width = Math.Max(c.Width, 150);
            c.Dock(ClientControl);
            ArrangeDockClients();
        }

        internal void RemoveDockClient(TControl c)
        {
            DockClients.Remove(c);
            ArrangeDockClients();
            if (AutoSize && VisibleDockClientCount == 0) Collapse();
        }

        /// <summary>Tiles the docked clients: side by side in a bottom or top site, stacked in a side one.</summary>
        internal void ArrangeDockClients()
        {
            bool across = Align == TAlign.alBottom || Align == TAlign.alTop;
            var shown = DockClients.FindAll(c => c.Visible);
            for (int i = 0; i < shown.Count; i++)
            {
                var c = shown[i].Ctl;
                if (i == shown.Count - 1) c.Dock = SWF.DockStyle.Fill;
                else if (across) { c.Dock = SWF.DockStyle.Left; c.Width = ClientControl.Width / shown.Count; }
                else { c.Dock = SWF.DockStyle.Top; c.Height = ClientControl.Height / shown.Count; }
                c.BringToFront();
            }
        }
    }

    /// <summary>A control that draws itself.</summary>
    public class TCustomControl : TWinControl
    {
        public TCustomControl(Component AOwner) : base(AOwner) { }
    }

    public class TGraphicControl : TControl
    {
        public TGraphicControl(Component AOwner) : base(AOwner) { }
    }

    /// <summary>A list of images; the program only sets its handle and sharing.</summary>
    public class TImageList : TComponent
    {
        internal readonly SWF.ImageList List = new SWF.ImageList();
        public TImageList(Component AOwner) : base(AOwner) { }
        /// <summary>
        /// Handle is only stored: setting it does not take over another image list's images as in
        /// the VCL, so Count does not change.
        /// </summary>
        public int Handle { get; set; }
        public bool ShareImages { get; set; }
        public int Width { get => List.ImageSize.Width; set => List.ImageSize = new Size(value, List.ImageSize.Height); }
        public int Height { get => List.ImageSize.Height; set => List.ImageSize = new Size(List.ImageSize.Width, value); }
        public int Count => List.Images.Count;
    }

    public static class Unit
    {
        public const int mrNone = 0, mrOk = 1, mrCancel = 2, mrYes = 6, mrNo = 7;
    }
}
