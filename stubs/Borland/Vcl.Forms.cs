// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.Forms): forms with their layouts, modal
// results and close events, tool windows the user docks and floats, and the Application object with
// its message loop.
namespace Borland.Vcl.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using SWF = System.Windows.Forms;
    using Borland.Delphi.System;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;

    public enum wf { wfNormal, DontCreate }
    public enum TCloseAction { caNone, caHide, caFree, caMinimize }
    public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter, poDesktopCenter, poMainFormCenter, poOwnerFormCenter }
    public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
    public enum TFormStyle { fsNormal, fsMDIChild, fsMDIForm, fsStayOnTop }
    public enum TWindowState { wsNormal, wsMinimized, wsMaximized }
    [Flags] public enum TBorderIcons { biSystemMenu = 1, biMinimize = 2, biMaximize = 4, biHelp = 8 }

    public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
    public delegate void TExceptionEvent(object Sender, Exception E);
    public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);

    /// <summary>The window of a form.</summary>
    internal class VclForm : SWF.Form
    {
        internal TCustomForm Owner;
        internal void Recreate() => RecreateHandle();

        protected override bool ProcessCmdKey(ref SWF.Message msg, SWF.Keys keyData)
        {
            if (Owner?.Menu != null && Owner.Menu.DispatchShortCut(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosing(SWF.FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel) e.Cancel = !Owner.CloseRequested(e.CloseReason == SWF.CloseReason.ApplicationExitCall);
        }
    }

    public class TScrollingWinControl : TWinControl
    {
        /// <summary>
        /// The stub has only a constructor. The VCL class also has HorzScrollBar, VertScrollBar and
        /// AutoScroll.
        /// </summary>
        public TScrollingWinControl(Component AOwner) : base(AOwner) { }
    }

    public class TCustomForm : TScrollingWinControl
    {
        internal VclForm Form => (VclForm)Ctl;
        TModalResult modalResult;
        bool modal;
        TWinControl activeControl;
        Menus.TMainMenu menu;
        SWF.Label grip;
        bool placing;
        System.Drawing.Point placed;

        public TNotifyEvent OnCreate;
        public TNotifyEvent OnShow;
        public TNotifyEvent OnHide;
        public TNotifyEvent OnDestroy;
        public TNotifyEvent OnActivate;
        public TNotifyEvent OnResize;
        public TCloseEvent OnClose;
        public TCloseQueryEvent OnCloseQuery;

        /// <summary>Creates the form and its components from the layout named after its class.</summary>
        public TCustomForm(Component AOwner) : base(AOwner)
        {
            Init();
            DfmReader.Load(this);
            Application?.Register(this);
            OnCreate?.Invoke(this);
        }

        /// <summary>Creates the form with no components (CreateNew).</summary>
        public TCustomForm(Component AOwner, int Dummy, wf a) : base(AOwner)
        {
            Init();
            Application?.Register(this);
        }

        static TApplication Application => Unit.Application;

        void Init()
        {
            Form.Owner = this;
            // A form starts hidden, as in the VCL, until it is shown.
            FVisible = false;
            Form.Visible = false;
            // KeyPreview therefore reads True from the start, unlike the VCL, where it defaults to
            // False.
            Form.KeyPreview = true;
            // Position poDesigned, the VCL's default: the form opens where its Left and Top put it.
            Form.StartPosition = SWF.FormStartPosition.Manual;
            Form.Activated += (s, e) => { Application.ActiveForm = this; OnActivate?.Invoke(this); };
            Form.Resize += (s, e) => { if (!Loading) OnResize?.Invoke(this); };
            // Moves the program makes (also when the window system reports them later) are not drags.
            Form.Move += (s, e) => { if (!placing && Form.Location != placed) DockByDrag(); };
        }

        /// <summary>
        /// A floating tool window moved by its caption until the pointer is over a dock site of the
        /// main window (or within 10 pixels of it, so empty sites count) docks there.
        /// </summary>
        void DockByDrag()
        {
            var main = Application?.MainForm;
            if (DragKind != TDragKind.dkDock || HostDockSite != null || !Form.Visible || main == null || main == this) return;
            var site = DockSiteAt(main.Ctl, SWF.Cursor.Position);
            if (site != null) Form.BeginInvoke((Action)(() => ManualDock(site)));
        }

        static TWinControl DockSiteAt(SWF.Control parent, System.Drawing.Point at)
        {
            foreach (SWF.Control c in parent.Controls)
            {
                var site = c.Tag as TWinControl;
                if (site != null && site.DockSite && c.Visible)
                {
                    // From the site's bounds: a collapsed site's own window may still be where it was.
                    var zone = parent.RectangleToScreen(c.Bounds);
                    zone.Inflate(10, 10);
                    if (zone.Contains(at)) return site;
                }
                site = DockSiteAt(c, at);
                if (site != null) return site;
            }
            return null;
        }

        protected override SWF.Control CreateControl() => new VclForm();

        public new IntPtr Handle => Form.Handle;

        public TModalResult ModalResult
        {
            get => modalResult;
            set
            {
                modalResult = value;
                if (modal) Form.DialogResult = value == TModalResult.mrNone ? SWF.DialogResult.None : SWF.DialogResult.OK;
            }
        }

        public TWinControl ActiveControl
        {
            get => activeControl;
            set { if (value != null) value.SetFocus(); else activeControl = null; }
        }

        /// <summary>Records the control that has just received the focus.</summary>
        internal void NoteActive(TWinControl c)
        {
            if (c != this) activeControl = c;
        }

        internal void SetActive(TWinControl c)
        {
            if (c == this) return;
            activeControl = c;
            if (!c.Ctl.Focused && Form.Contains(c.Ctl))
            {
                try { Form.ActiveControl = c.Ctl; } catch (ArgumentException) { }
            }
        }

        public Menus.TMainMenu Menu
        {
            get => menu;
            set { menu = value; Form.Menu = value?.M; }
        }

        public TPosition Position
        {
            // The getter always gives poDesigned, whatever was set, while the VCL returns the
            // stored value. On set, poDefault, poDefaultPosOnly and poDefaultSizeOnly all become
            // the Windows default location.
            get => TPosition.poDesigned;
            set
            {
                Form.StartPosition = value == TPosition.poScreenCenter || value == TPosition.poDesktopCenter ? SWF.FormStartPosition.CenterScreen
                    : value == TPosition.poMainFormCenter || value == TPosition.poOwnerFormCenter ? SWF.FormStartPosition.CenterParent
                    : value == TPosition.poDesigned ? SWF.FormStartPosition.Manual : SWF.FormStartPosition.WindowsDefaultLocation;
            }
        }

        public TFormBorderStyle BorderStyle
        {
            // The getter always gives bsSizeable, unlike the VCL, which returns the value that was
            // set.
            get => TFormBorderStyle.bsSizeable;
            set
            {
                Form.FormBorderStyle = value == TFormBorderStyle.bsNone ? SWF.FormBorderStyle.None
                    : value == TFormBorderStyle.bsSingle ? SWF.FormBorderStyle.FixedSingle
                    : value == TFormBorderStyle.bsDialog ? SWF.FormBorderStyle.FixedDialog
                    : value == TFormBorderStyle.bsToolWindow ? SWF.FormBorderStyle.FixedToolWindow
                    : value == TFormBorderStyle.bsSizeToolWin ? SWF.FormBorderStyle.SizableToolWindow : SWF.FormBorderStyle.Sizable;
                if (value == TFormBorderStyle.bsDialog) { Form.MinimizeBox = false; Form.MaximizeBox = false; Form.ShowInTaskbar = false; }
            }
        }

        public TBorderIcons BorderIcons
        {
            // The getter always gives biSystemMenu, while the VCL returns the value that was set.
            // On set, biHelp has no effect.
            get => TBorderIcons.biSystemMenu;
            set
            {
                Form.ControlBox = (value & TBorderIcons.biSystemMenu) != 0;
                Form.MinimizeBox = (value & TBorderIcons.biMinimize) != 0;
                Form.MaximizeBox = (value & TBorderIcons.biMaximize) != 0;
            }
        }

        public TFormStyle FormStyle
        {
            // There is no MDI support: setting fsMDIChild or fsMDIForm gives an ordinary window,
            // which reads back as fsNormal.
            get => Form.TopMost ? TFormStyle.fsStayOnTop : TFormStyle.fsNormal;
            set => Form.TopMost = value == TFormStyle.fsStayOnTop;
        }

        public TWindowState WindowState
        {
            get => Form.WindowState == SWF.FormWindowState.Maximized ? TWindowState.wsMaximized : Form.WindowState == SWF.FormWindowState.Minimized ? TWindowState.wsMinimized : TWindowState.wsNormal;
            set => Form.WindowState = value == TWindowState.wsMaximized ? SWF.FormWindowState.Maximized : value == TWindowState.wsMinimized ? SWF.FormWindowState.Minimized : SWF.FormWindowState.Normal;
        }

        public bool KeyPreview { get => Form.KeyPreview; set => Form.KeyPreview = value; }

        protected override void SetVisible(bool value)
        {
            if (value) Show(); else Hide();
        }

        public override void Show()
        {
            bool wasShown = Ctl.Visible;
            FVisible = true;
            if (!wasShown) OnShow?.Invoke(this);
            if (HostDockSite == null) { placing = true; Form.Show(); Form.Activate(); placed = Form.Location; placing = false; }
            else { Form.Visible = true; HostDockSite.ArrangeDockClients(); }
            if (activeControl != null && activeControl.Ctl.CanFocus) activeControl.Ctl.Focus();
        }

        public override void Hide()
        {
            FVisible = false;
            Form.Visible = false;
            OnHide?.Invoke(this);
            HostDockSite?.ArrangeDockClients();
        }

        public bool IsModal => modal;

        /// <summary>Shows the form modally and returns its ModalResult.</summary>
        public int ShowModal()
        {
            // Only a form that is already showing modally is refused here. The VCL also refuses a
            // form that is merely visible and raises EInvalidOperation.
            if (modal) throw new InvalidOperationException("Cannot make a visible window modal");
            modalResult = TModalResult.mrNone;
            modal = true;
            var previous = Application.ActiveForm;
            Application.ModalLevel++;
            try
            {
                OnShow?.Invoke(this);
                Form.DialogResult = SWF.DialogResult.None;
                var owner = Application.MainForm != null && Application.MainForm != this && Application.MainForm.Form.Visible ? Application.MainForm.Form : null;
                if (modalResult == TModalResult.mrNone)
                {
                    if (activeControl != null) SetActive(activeControl);
                    Form.ShowDialog(owner);
                }
            }
            finally
            {
                modal = false;
                Application.ModalLevel--;
                Form.Visible = false;
                Application.ActiveForm = previous;
            }
            return (int)modalResult;
        }

        /// <summary>Asks OnCloseQuery and OnClose; a modal form then ends with mrCancel, another hides.</summary>
        public void Close()
        {
            if (modal)
            {
                if (CloseRequested(false)) { if (modalResult == TModalResult.mrNone) ModalResult = TModalResult.mrCancel; Form.DialogResult = SWF.DialogResult.Cancel; }
            }
            else if (this == Application.MainForm) Form.Close();
            else if (CloseRequested(false)) Hide();
        }

        internal bool CloseRequested(bool terminating)
        {
            if (terminating || Application.Terminated) return true;
            bool canClose = true;
            OnCloseQuery?.Invoke(this, ref canClose);
            if (!canClose) { if (modal) modalResult = TModalResult.mrNone; return false; }
            var action = this == Application.MainForm ? TCloseAction.caFree : TCloseAction.caHide;
            OnClose?.Invoke(this, ref action);
            if (action == TCloseAction.caNone) { if (modal) modalResult = TModalResult.mrNone; return false; }
            if (modal)
            {
                if (modalResult == TModalResult.mrNone) modalResult = TModalResult.mrCancel;
                return true;
            }
            if (this == Application.MainForm) return true;
            // Every action other than caNone only hides a form that is not the main one. In the
            // VCL, caFree frees the form and caMinimize minimizes it.
            Hide();
            return false;
        }

        /// <summary>
        /// Release here goes through Close with its close events and leaves the form alive. The
        /// VCL's Release frees the form later without running OnCloseQuery or OnClose.
        /// </summary>
        public void Release() => Close();

        /// <summary>Puts a docked form into a window of its own again.</summary>
        protected internal override void Float(Types.TRect Rect)
        {
            placing = true;
            bool docked = !Form.TopLevel;
            if (grip != null) grip.Visible = false;
            Form.Visible = false;
            Form.Parent = null;
            Form.Dock = SWF.DockStyle.None;
            Form.TopLevel = true;
            // Mono shows a form when it is made top-level; a hidden one stays hidden.
            Form.Visible = false;
            // A window that was a child gets a top-level window of its own again.
            if (docked && Form.IsHandleCreated) Form.Recreate();
            Form.FormBorderStyle = SWF.FormBorderStyle.SizableToolWindow;
            Form.SetBounds(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
            if (Visible) Form.Show();
            placed = Form.Location;
            placing = false;
        }

        /// <summary>A docked form shows its caption in a strip on top; double-clicking the strip floats it.</summary>
        protected internal override void Dock(SWF.Control site)
        {
            bool shown = Form.Visible;
            Form.TopLevel = false;
            Form.FormBorderStyle = SWF.FormBorderStyle.None;
            Form.Parent = site;
            Form.Visible = shown || Visible;
            if (grip == null)
            {
                grip = new SWF.Label { Dock = SWF.DockStyle.Top, Height = 16, BackColor = System.Drawing.SystemColors.ActiveCaption, ForeColor = System.Drawing.SystemColors.ActiveCaptionText };
                grip.DoubleClick += (s, e) =>
                {
                    var p = Form.PointToScreen(System.Drawing.Point.Empty);
                    ManualFloat(new Types.TRect(p.X, p.Y, p.X + Form.Width, p.Y + Form.Height));
                };
                Form.Controls.Add(grip);
            }
            grip.Text = Caption;
            grip.Visible = true;
            grip.SendToBack();
        }

        /// <summary>Runs OnDestroy and frees the window.</summary>
        public override void Dispose()
        {
            if (!Disposed_) OnDestroy?.Invoke(this);
            base.Dispose();
        }
    }

    public class TForm : TCustomForm
    {
        public TForm(Component AOwner) : base(AOwner) { }
        public TForm(Component AOwner, int Dummy, wf a) : base(AOwner, Dummy, a) { }

        /// <summary>Class reference of TForm: creates forms through their virtual constructors.</summary>
        public class Meta : TClassRef
        {
            public static Meta Instance = new Meta();
            public Meta() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }
            public virtual object Create(Component AOwner) => new TForm(AOwner);
            public virtual object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(wf))] wf a) => new TForm(AOwner, Dummy, a);
        }
    }

    /// <summary>The application: its forms, message loop and message boxes.</summary>
    public class TApplication : TComponent
    {
        readonly SWF.Control wake = new SWF.Control();
        readonly List<TCustomForm> forms = new List<TCustomForm>();
        public string Title = "";
        public TCustomForm MainForm;
        internal TCustomForm ActiveForm;
        internal int ModalLevel;
        public bool Terminated;
        bool running;
        /// <summary>Handles exceptions that event handlers let through; unset, a message box shows them.</summary>
        public TExceptionEvent OnException;

        public TApplication() { }

        public IntPtr Handle => wake.Handle;

        /// <summary>The window that has the user's attention: an open modal form, else the last active one.</summary>
        public IntPtr ActiveFormHandle
        {
            get
            {
                var f = SWF.Form.ActiveForm;
                if (f != null && f.Visible && f.Tag is TCustomForm) return f.Handle;
                return (ActiveForm != null && ActiveForm.Showing ? ActiveForm : MainForm)?.Handle ?? IntPtr.Zero;
            }
        }

        internal void Register(TCustomForm f) => forms.Add(f);

        /// <summary>Makes the calling thread the one that runs the forms and their synchronized calls.</summary>
        public void Initialize()
        {
            Borland.Delphi.System.Unit.SetMainThread(System.Threading.Thread.CurrentThread);
            wake.CreateControl();
            Classes.Unit.WakeMainThread = s => Wake();
            Terminated = false;
            SWF.Application.SetUnhandledExceptionMode(SWF.UnhandledExceptionMode.CatchException);
            SWF.Application.ThreadException += (s, e) => HandleException(e.Exception);
        }

        public void HandleException(Exception E)
        {
            if (OnException != null) OnException(this, E);
            else MessageBox(E.Message, Title, 0x10);
        }

        /// <summary>Has the main thread run queued synchronized calls soon.</summary>
        public void Wake()
        {
            try { if (wake.IsHandleCreated) wake.BeginInvoke((Action)(() => Classes.Unit.CheckSynchronize(0))); }
            catch (InvalidOperationException) { }
        }

        /// <summary>Creates a form through its class reference; the first form created is the main form.</summary>
        public void CreateForm<T>(TClassRef InstanceClass, ref T Reference) where T : TCustomForm
        {
            // Only a TForm.Meta class reference works here: any other reference leaves factory
            // null, so the next line throws. The VCL creates a form from any form class reference.
            var factory = InstanceClass as TForm.Meta;
            Reference = (T)factory.Create(this);
            if (MainForm == null) MainForm = Reference;
        }

        public void Run()
        {
            if (MainForm == null) return;
            running = true;
            try { MainForm.Show(); }
            catch (Exception E) { HandleException(E); }
            SWF.Application.Run(MainForm.Form);
            running = false;
            Terminated = true;
            foreach (var f in forms.ToArray()) f.Dispose();
        }

        public void ProcessMessages()
        {
            SWF.Application.DoEvents();
            Classes.Unit.CheckSynchronize(0);
        }

        /// <summary>Ends the message loop; forms are freed without their close events.</summary>
        public void Terminate()
        {
            Terminated = true;
            if (running) SWF.Application.Exit();
        }

        /// <summary>A message box with the Windows MB_* button and icon flags; returns the ID* of the button.</summary>
        public int MessageBox(string Text, string Caption, int Flags)
        {
            string[][] sets = { new[] { "OK" }, new[] { "OK", "Cancel" }, new[] { "Abort", "Retry", "Ignore" }, new[] { "Yes", "No", "Cancel" }, new[] { "Yes", "No" }, new[] { "Retry", "Cancel" } };
            string[] all = { "", "OK", "Cancel", "Abort", "Retry", "Ignore", "Yes", "No" };
            // A button code above 5, such as MB_CANCELTRYCONTINUE, falls back to Retry and Cancel.
            // Default-button, modality and other higher flags are ignored, and the first button is
            // always the default, whereas Windows honours all of these flags.
            string[] buttons = sets[Math.Min(Flags & 0xF, 5)];
            var icon = (Flags & 0xF0) == 0x10 ? System.Drawing.SystemIcons.Error : (Flags & 0xF0) == 0x20 ? System.Drawing.SystemIcons.Question
                : (Flags & 0xF0) == 0x30 ? System.Drawing.SystemIcons.Warning : (Flags & 0xF0) == 0x40 ? System.Drawing.SystemIcons.Information : null;
            using (var box = new SWF.Form { Text = Caption ?? "", FormBorderStyle = SWF.FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = SWF.FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = SWF.AutoSizeMode.GrowAndShrink })
            {
                int left = 12;
                if (icon != null) { box.Controls.Add(new SWF.PictureBox { Image = icon.ToBitmap(), Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(32, 32) }); left = 56; }
                // The text wraps at 420 pixels; the label is sized to hold all its lines.
                var label = new SWF.Label { Text = Text ?? "", Location = new System.Drawing.Point(left, 16), UseMnemonic = false };
                label.Size = SWF.TextRenderer.MeasureText(label.Text, label.Font, new System.Drawing.Size(420, 0), SWF.TextFormatFlags.WordBreak | SWF.TextFormatFlags.NoPrefix);
                box.Controls.Add(label);
                int result = buttons.Length == 1 ? Windows.Unit.IDOK : Array.IndexOf(all, buttons[buttons.Length - 1]);
                int top = Math.Max(56, 28 + label.Height);
                for (int i = 0; i < buttons.Length; i++)
                {
                    int id = Array.IndexOf(all, buttons[i]);
                    var b = new SWF.Button { Text = buttons[i], Location = new System.Drawing.Point(left + i * 84, top), Width = 76 };
                    b.Click += (s, e) => { result = id; box.Close(); };
                    box.Controls.Add(b);
                    if (i == 0) box.AcceptButton = b;
                }
                var owner = SWF.Form.ActiveForm ?? MainForm?.Form;
                ModalLevel++;
                try
                {
                    if (owner != null && owner.Visible) box.ShowDialog(owner); else box.ShowDialog();
                }
                finally { ModalLevel--; }
                return result;
            }
        }
    }

    public static class Unit
    {
        public static TApplication Application = new TApplication();
    }
}
