// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.Dialogs and Borland.Vcl.FileCtrl): the
// common dialogs (open, save, font, find), InputQuery and SelectDirectory, on System.Windows.Forms.
namespace Borland.Vcl.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Drawing;
    using SWF = System.Windows.Forms;
    using Borland.Delphi.System;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Graphics;

    [Flags]
    public enum TFindOptions { frDown = 1, frFindNext = 2, frHideMatchCase = 4, frHideWholeWord = 8, frHideUpDown = 16, frMatchCase = 32, frWholeWord = 64 }

    [Flags]
    public enum TOpenOptions
    {
        ofReadOnly = 1, ofOverwritePrompt = 2, ofHideReadOnly = 4, ofNoChangeDir = 8, ofShowHelp = 16,
        ofNoValidate = 32, ofAllowMultiSelect = 64, ofExtensionDifferent = 128, ofPathMustExist = 256,
        ofFileMustExist = 512, ofCreatePrompt = 1024, ofShareAware = 2048, ofNoReadOnlyReturn = 4096,
        ofNoTestFileCreate = 8192, ofEnableSizing = 16384
    }

    public enum TColorDialogOption : byte { cdFullOpen, cdPreventFullOpen, cdShowHelp, cdSolidColor, cdAnyColor }

    [Flags]
    public enum TColorDialogOptions : byte { cdFullOpen = 1, cdPreventFullOpen = 2, cdShowHelp = 4, cdSolidColor = 8, cdAnyColor = 16 }

    /// <summary>Holds the custom colours' unmanaged array while the colour dialog runs.</summary>
    public struct TCustomColorsHolder
    {
        public IntPtr CustomColorsArray;
    }

    /// <summary>Owner window of a common dialog.</summary>
    public class TRedirectorWindow
    {
        public TCommonDialog FCommonDialog;
        public int FFormHandle;
        public TRedirectorWindow(object Owner) { }
        public uint Handle => (uint)FFormHandle;
    }

    public class TCommonDialog : TComponent
    {
        public string Template;
        public bool Ctl3D = true;
        public int FTemplateModule;
        public CommDlg.TFNCommDlgHook FDialogHookDelegate;
        public TRedirectorWindow FRedirector;
        public TNotifyEvent OnShow, OnClose;

        public TCommonDialog(Component AOwner) : base(AOwner) { }

        public virtual bool Execute()
        {
            var owner = Forms.Unit.Application.MainForm;
            return Execute(owner == null ? 0u : (uint)owner.Handle.ToInt64());
        }

        public virtual bool Execute(uint ParentWnd) => false;

        protected internal virtual LongBool LaunchDialog(IntPtr DialogData) => false;

        protected internal LongBool TaskModalDialog(IntPtr DialogData)
        {
            Forms.Unit.Application.ModalLevel++;
            try { return LaunchDialog(DialogData); }
            finally { Forms.Unit.Application.ModalLevel--; }
        }

        /// <summary>Shows a framework dialog owned by the active form.</summary>
        internal static bool Show(SWF.CommonDialog dialog)
        {
            var owner = SWF.Form.ActiveForm ?? Forms.Unit.Application.MainForm?.Form;
            Forms.Unit.Application.ModalLevel++;
            try { return (owner != null && owner.Visible ? dialog.ShowDialog(owner) : dialog.ShowDialog()) == SWF.DialogResult.OK; }
            finally { Forms.Unit.Application.ModalLevel--; }
        }

        public class Meta : TClassRef
        {
            public static Meta Instance = new Meta();
            public Meta() { FInstanceTypeHandle = typeof(TCommonDialog).TypeHandle; }
            public virtual object Create(Component AOwner) => new TCommonDialog(AOwner);
        }
    }

    public class TOpenDialog : TCommonDialog
    {
        public string FileName = "";
        public string InitialDir = "";
        public string Filter = "";
        public int FilterIndex = 1;
        public string DefaultExt = "";
        public string Title = "";
        /// <summary>
        /// Of these options only ofAllowMultiSelect and ofFileMustExist reach the open dialog, and
        /// only ofOverwritePrompt reaches the save dialog. The others are ignored here, whereas the
        /// VCL passes them all on to the Windows file dialog.
        /// </summary>
        public TOpenOptions Options = TOpenOptions.ofHideReadOnly | TOpenOptions.ofEnableSizing;
        public readonly TStrings Files = new TStringList();

        public TOpenDialog(Component AOwner) : base(AOwner) { }

        protected virtual SWF.FileDialog Create() => new SWF.OpenFileDialog
        {
            Multiselect = (Options & TOpenOptions.ofAllowMultiSelect) != 0,
            CheckFileExists = (Options & TOpenOptions.ofFileMustExist) != 0,
        };

        /// <summary>Windows paths in, this machine's paths for the framework dialog, Windows-style paths back.</summary>
        public override bool Execute()
        {
            using (var d = Create())
            {
                d.FileName = SysUtils.Unit.ExtractFileName(FileName);
                string dir = (InitialDir ?? "").Replace('\\', '/');
                if (dir.Length > 0) d.InitialDirectory = dir;
                else if (SysUtils.Unit.ExtractFilePath(FileName).Length > 0) d.InitialDirectory = SysUtils.Unit.ExtractFilePath(FileName).Replace('\\', '/');
                // Mono falls back on the desktop folder where the one it last showed is gone; Windows on the current one.
                else if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Desktop))) d.InitialDirectory = Environment.CurrentDirectory;
                if (!string.IsNullOrEmpty(Filter)) { d.Filter = Filter; d.FilterIndex = FilterIndex; }
                if (!string.IsNullOrEmpty(DefaultExt)) d.DefaultExt = DefaultExt;
                if (!string.IsNullOrEmpty(Title)) d.Title = Title;
                if (!Show(d)) return false;
                FileName = d.FileName;
                Files.Clear();
                if (d is SWF.OpenFileDialog o && o.Multiselect) foreach (var f in o.FileNames) Files.Add(f);
                else Files.Add(d.FileName);
                FilterIndex = d.FilterIndex;
                return true;
            }
        }
    }

    public class TSaveDialog : TOpenDialog
    {
        public TSaveDialog(Component AOwner) : base(AOwner) { }
        protected override SWF.FileDialog Create() => new SWF.SaveFileDialog { OverwritePrompt = (Options & TOpenOptions.ofOverwritePrompt) != 0 };
    }

    public class TFontDialog : TCommonDialog
    {
        readonly TFont font = new TFont();
        public TFontDialog(Component AOwner) : base(AOwner) { }
        public TFont Font { get => font; set => font.Assign(value); }

        public override bool Execute()
        {
            using (var d = new SWF.FontDialog { ShowColor = true })
            {
                d.Font = Font.ToFont();
                d.Color = Borland.Vcl.Graphics.Unit.ToColor(Font.Color);
                if (!Show(d)) return false;
                Font.FromFont(d.Font);
                Font.Color = Borland.Vcl.Graphics.Unit.FromColor(d.Color);
                return true;
            }
        }
    }

    /// <summary>The modeless find dialog: find what, direction, Find Next runs OnFind.</summary>
    public class TFindDialog : TCommonDialog
    {
        /// <summary>
        /// The find window built below has no match-case or whole-word boxes, so the user can never
        /// set frMatchCase or frWholeWord, and the frHide options have nothing to hide, unlike the
        /// VCL's Windows find dialog.
        /// </summary>
        public TFindOptions Options = TFindOptions.frDown;
        public TNotifyEvent OnFind;
        string findText = "";
        internal SWF.Form Window;
        SWF.TextBox text;
        SWF.RadioButton down;

        public TFindDialog(Component AOwner) : base(AOwner) { }

        public string FindText
        {
            get => text != null ? text.Text : findText;
            set { findText = value ?? ""; if (text != null) text.Text = findText; }
        }

        public override bool Execute()
        {
            if (Window == null || Window.IsDisposed) Build();
            text.Text = findText;
            down.Checked = (Options & TFindOptions.frDown) != 0;
            var owner = Forms.Unit.Application.MainForm?.Form;
            if (!Window.Visible) { if (owner != null && owner.Visible) Window.Show(owner); else Window.Show(); }
            Window.Activate();
            return true;
        }

        void Build()
        {
            Window = new SWF.Form { Text = "Find", FormBorderStyle = SWF.FormBorderStyle.FixedDialog, ClientSize = new Size(360, 96), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = SWF.FormStartPosition.CenterParent };
            var label = new SWF.Label { Text = "Fi&nd what:", Location = new Point(8, 12), AutoSize = true };
            text = new SWF.TextBox { Location = new Point(80, 8), Width = 180 };
            var group = new SWF.GroupBox { Text = "Direction", Location = new Point(120, 36), Size = new Size(140, 50) };
            var up = new SWF.RadioButton { Text = "&Up", Location = new Point(8, 20), Width = 56 };
            down = new SWF.RadioButton { Text = "&Down", Location = new Point(64, 20), Width = 68, Checked = true };
            group.Controls.Add(up);
            group.Controls.Add(down);
            var next = new SWF.Button { Text = "&Find Next", Location = new Point(272, 8), Width = 80 };
            var cancel = new SWF.Button { Text = "Cancel", Location = new Point(272, 38), Width = 80 };
            next.Click += (s, e) =>
            {
                findText = text.Text;
                Options = (Options & ~TFindOptions.frDown) | (down.Checked ? TFindOptions.frDown : 0) | TFindOptions.frFindNext;
                OnFind?.Invoke(this);
            };
            cancel.Click += (s, e) => CloseDialog();
            Window.Controls.AddRange(new SWF.Control[] { label, text, group, next, cancel });
            Window.AcceptButton = next;
            Window.CancelButton = cancel;
            // Closing the window from its title bar only hides it and does not raise OnClose. Only
            // Cancel and CloseDialog raise it, whereas the VCL raises OnClose however the find
            // dialog closes.
            Window.FormClosing += (s, e) => { if (e.CloseReason == SWF.CloseReason.UserClosing) { e.Cancel = true; Window.Hide(); } };
        }

        public void CloseDialog() { Window?.Hide(); OnClose?.Invoke(this); }
    }

    public static class Unit
    {
        /// <summary>CHOOSECOLOR flag for each colour dialog option.</summary>
        public static readonly uint[] DialogOptions = { 0x2, 0x4, 0x8, 0x80, 0x100 };

        /// <summary>Asks for one line of text; false when cancelled.</summary>
        public static bool InputQuery(string ACaption, string APrompt, ref string Value)
        {
            using (var f = new SWF.Form { Text = ACaption, FormBorderStyle = SWF.FormBorderStyle.FixedDialog, ClientSize = new Size(300, 96), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = SWF.FormStartPosition.CenterParent })
            {
                var label = new SWF.Label { Text = APrompt, Location = new Point(8, 8), AutoSize = true };
                var edit = new SWF.TextBox { Text = Value ?? "", Location = new Point(8, 30), Width = 284 };
                var ok = new SWF.Button { Text = "OK", DialogResult = SWF.DialogResult.OK, Location = new Point(136, 62) };
                var cancel = new SWF.Button { Text = "Cancel", DialogResult = SWF.DialogResult.Cancel, Location = new Point(216, 62) };
                f.Controls.AddRange(new SWF.Control[] { label, edit, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                Forms.Unit.Application.ModalLevel++;
                try
                {
                    if (f.ShowDialog() != SWF.DialogResult.OK) return false;
                }
                finally { Forms.Unit.Application.ModalLevel--; }
                Value = edit.Text;
                return true;
            }
        }
    }
}

namespace Borland.Vcl.FileCtrl
{
    using System;
    using SWF = System.Windows.Forms;

    [Flags]
    public enum TSelectDirExtOpts { sdNewFolder = 1, sdShowEdit = 2, sdShowShares = 4, sdNewUI = 8, sdShowFiles = 16, sdValidateDir = 32 }

    public static class Unit
    {
        /// <summary>Lets the user pick a folder below Root; Directory is the starting and the chosen folder.</summary>
        public static bool SelectDirectory(string Caption, string Root, ref string Directory, TSelectDirExtOpts Options)
        {
            // Root and every option except sdNewFolder are ignored here, so the user can browse
            // the whole file system, whereas the VCL's SelectDirectory limits browsing to Root.
            using (var d = new SWF.FolderBrowserDialog { Description = Caption ?? "", ShowNewFolderButton = (Options & TSelectDirExtOpts.sdNewFolder) != 0 })
            {
                if (!string.IsNullOrEmpty(Directory)) d.SelectedPath = Directory.Replace('\\', '/');
                if (!Dialogs.TCommonDialog.Show(d)) return false;
                Directory = d.SelectedPath;
                return true;
            }
        }

        public static bool DirectoryExists(string Name) => SysUtils.Unit.DirectoryExists(Name);
        public static bool ForceDirectories(string Dir) => SysUtils.Unit.ForceDirectories(Dir);
    }
}
