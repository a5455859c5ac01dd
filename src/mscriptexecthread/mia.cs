using System;
using System.ComponentModel;

/// @file mia.cs
/// @brief This file contains thread classes for script execution, app launch, media copy/grab/extract, proxy dialog, and layout dialogs.

//-------------------------------------------------------------
// Function: TScriptThread::Execute
// Purpose: Main loop for script execution thread.
// Inputs: None
// Returns: None
//-------------------------------------------------------------
namespace mscriptexecthread
{
    public class TScriptThread : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for script execution thread.
        /// </summary>
        protected internal override void Execute()
        {
            // Runs the plug-in synchronously on this thread; thi and ths are passed by ref and
            // hold its outputs once the call returns.
            mextend.Unit.Plug_RunTime(Unit.thPrimaryWindowHandle, Unit.thPlugDLL, Unit.thVariables, Unit.thState, new mextend.TPlugProgressIndicator(Unit.PlugProgress), ref Unit.thi, ref Unit.ths);
            Unit.thFinished = true;
            // An empty message wakes the main thread's message loop so that it can see thFinished;
            // the flag is set first for this reason.
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        public TScriptThread(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}
// end //TScriptThread::Execute

//-------------------------------------------------------------
// Function: TRunApp::Execute
// Purpose: Main loop for application launch thread.
// Inputs: None
// Returns: None
//-------------------------------------------------------------
namespace uRunApp
{
    public class TRunApp : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for application launch thread.
        /// </summary>
        protected internal override void Execute()
        {
            // raHide is negated because the launcher's third argument asks whether the window
            // should be shown.
            Unit.raOut = mUtils.Unit.LaunchAppAndWait(Unit.raCmd, Unit.raParams, !Unit.raHide, Unit.raWait);
            Unit.raFinished = true;
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        public TRunApp(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}
// end //TRunApp::Execute


namespace uCopyMedia
{
    /// <summary>
    /// Thread for copying media files to a destination, updating progress and handling cancellation.
    /// </summary>
    public class TCopyMedia : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for media copy thread.
        /// </summary>
        protected internal override void Execute()
        {
            Unit.thzResult = false;
            Unit.thzProgress = 0;
            // When the given folder has no "offline" subfolder, its parent folder is used instead,
            // so the media can be picked either at its root or one level down.
            if (!uTrans.Unit.DirectoryExists(mUtils.Unit.AssertDir(Unit.thzLocal) + "offline")) Unit.thzLocal = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(mUtils.Unit.DeAssertDir(Unit.thzLocal)));
            Borland.Vcl.Classes.TStringList d = mUtils.Unit.FindAllFilesEx(mUtils.Unit.AssertDir(Unit.thzLocal) + "offline\\*.*", true, false);
            for (int b = 1; b <= d.Count; ++b)
            {
                // Progress runs from 1 to 100 and is set before the cancel check, so the first
                // file reads as 1%; e.g. with 4 files the steps are 1, 26, 51, 76.
                Unit.thzProgress = (b - 1) * 100 / d.Count + 1;
                // On cancel the list is freed and thzFinished is set, but thzResult stays false
                // and no wake-up message is sent.
                if (Unit.thzCancelled)
                {
                    d.Free();
                    Unit.thzFinished = true;
                    return;
                }
                string f = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(d.get_Strings(b - 1)));
                // Keeps only the part of the path below "offline\", so the subfolder tree is
                // rebuilt under the destination's OFFLINE folder; Math.Min stops Substring from
                // overrunning a shorter path.
                f = f.Substring(Math.Min((mUtils.Unit.AssertDir(Unit.thzLocal) + "offline\\").Length, f.Length));
                // The folder has to exist before CopyFile runs, because CopyFile does not create
                // missing folders.
                Borland.Vcl.SysUtils.Unit.ForceDirectories(Unit.thzFolder + "OFFLINE\\" + f);
                Unit.thzProgressText = Borland.Vcl.SysUtils.Unit.ExtractFileName(d.get_Strings(b - 1)) + ", " + Borland.Vcl.SysUtils.Unit.IntToStr(Unit.thzProgress) + uTrans.Unit.msg20;
                // The last argument true makes CopyFile skip a file that already exists at the
                // destination instead of overwriting it.
                Borland.Vcl.Windows.Unit.CopyFile(d.get_Strings(b - 1), Unit.thzFolder + "OFFLINE\\" + f + Borland.Vcl.SysUtils.Unit.ExtractFileName(d.get_Strings(b - 1)), true);
            }
            d.Free();
            Unit.thzResult = true;
            Unit.thzFinished = true;
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        public TCopyMedia(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}

namespace uGrabMedia
{
    /// <summary>
    /// Thread for downloading media files from a remote server, updating progress and handling cancellation.
    /// </summary>
    public class TGrabMedia : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for media download thread.
        /// </summary>
        protected internal override void Execute()
        {
            // Only the folder part of the local path is created, since the download writes the
            // file itself.
            Borland.Vcl.SysUtils.Unit.ForceDirectories(mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Unit.thyLocal)));
            SyncBegin();
            // Prep and clean calls bracket the download on this same thread; the result is stored
            // before the finished flag so the main thread never reads a stale value.
            Unit.thyResult = uDlgAPIIntfOp.Unit.DownloadFile(Unit.thyURL, Unit.thyLocal, Unit.thyServer, Unit.thyPort, Unit.thyResume, new uDlgAPIIntfOp.TDownloadProgress(Unit.GrabProgress));
            SyncEnd();
            Unit.thyFinished = true;
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        protected internal void SyncBegin() => uDlgAPIIntfOp.Unit.PrepDownload();
        protected internal void SyncEnd() => uDlgAPIIntfOp.Unit.CleanDownload();
        public TGrabMedia(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}

namespace uRetryDownload
{
    /// <summary>
    /// Dialog for entering proxy server settings for media download, with localized UI labels.
    /// </summary>
    public class TmiaProxy : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public Borland.Vcl.ExtCtrls.TImage Image1;
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.StdCtrls.TGroupBox GroupBox1;
        public Borland.Vcl.StdCtrls.TLabel Label2;
        public Borland.Vcl.StdCtrls.TEdit Server;
        public Borland.Vcl.StdCtrls.TLabel Label3;
        public Borland.Vcl.StdCtrls.TEdit Port;
        public Borland.Vcl.ExtCtrls.TImage Image2;
        public Borland.Vcl.StdCtrls.TLabel Label4;
        public void FormShow(object Sender)
        {
            // Captions are set on every show from uTrans strings, so the language in use at show
            // time is applied.
            Caption = uTrans.Unit.dlg2;
            Label1.Caption = uTrans.Unit.dlg3;
            GroupBox1.Caption = uTrans.Unit.dlg4;
            Label2.Caption = uTrans.Unit.dlg5;
            Label3.Caption = uTrans.Unit.dlg6;
            Label4.Caption = uTrans.Unit.dlg7;
            BitBtn1.Caption = uTrans.Unit.dlg8;
            BitBtn2.Caption = uTrans.Unit.dlg9;
        }
        public TmiaProxy(Component AOwner) : base(AOwner)
        {
        }
    }
}
namespace uExtractMedia
{
    /// <summary>
    /// Thread for extracting media archives to a destination, updating progress and handling cleanup.
    /// </summary>
    public class TExtractMedia : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for media extraction thread.
        /// </summary>
        protected internal override void Execute()
        {
            Borland.Vcl.SysUtils.Unit.ForceDirectories(Unit.thxFolder);
            // Progress is reported through ExtractProgress, and the null arguments leave the
            // remaining options unset.
            Unit.thxResult = SevenZipLight.Unit.ExtractArchive(Unit.thxLocal, 0, Unit.thxFolder, default(IntPtr), 2U, null, null, null, new SevenZipLight.TPROGRESSINDICATOR_CALLBACK(Unit.ExtractProgress), null, null);
            // The archive is deleted only after a successful extract, so a failed run leaves it in
            // place for another attempt.
            if (Unit.thxResult) Borland.Vcl.SysUtils.Unit.DeleteFile(Unit.thxLocal);
            Unit.thxFinished = true;
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        public TExtractMedia(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}

namespace uRetryExtract
{
    /// <summary>
    /// Dialog for selecting download or extract option for media operations, with localized UI labels.
    /// </summary>
    public class TmiaExtract : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.ExtCtrls.TImage Image1;
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public Borland.Vcl.StdCtrls.TRadioButton Download;
        public Borland.Vcl.StdCtrls.TRadioButton Extract;
        public Borland.Vcl.StdCtrls.TLabel Label4;
        public Borland.Vcl.ExtCtrls.TImage Image2;
        public void FormShow(object Sender)
        {
            Caption = uTrans.Unit.dlg10;
            Label1.Caption = uTrans.Unit.dlg11;
            Download.Caption = uTrans.Unit.dlg12;
            Extract.Caption = uTrans.Unit.dlg13;
            Label4.Caption = uTrans.Unit.dlg14;
            BitBtn1.Caption = uTrans.Unit.dlg15;
            BitBtn2.Caption = uTrans.Unit.dlg16;
        }
        public TmiaExtract(Component AOwner) : base(AOwner)
        {
        }
    }
}

namespace maddwatch
{
    /// <summary>
    /// Dialog for adding a new variable to the watch list, with a dropdown for variable selection.
    /// </summary>
    public class TAddWatch : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.StdCtrls.TComboBox Variable;
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public void FormShow(object Sender)
        {
            string f = "";
            Variable.SetFocus();
            Variable.Items.Clear();
            Borland.Vcl.Classes.TStringList d = new Borland.Vcl.Classes.TStringList();
            for (int a = 1, b = qualara.Unit.SetVariable.Count; a <= b; ++a)
            {
                // SetVariable is read in groups of three entries, and the second entry of each
                // group is the name. Names are compared in lower case so each one is offered once,
                // in its first spelling.
                if (a % 3 == 2 && d.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(a - 1))) == -1)
                {
                    Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(a - 1));
                    d.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(a - 1)));
                }
            }
            d.Free();
            // Clears the edit text so the dialog opens with no variable selected.
            Variable.Text = f;
        }
        public TAddWatch(Component AOwner) : base(AOwner)
        {
        }
    }
}
namespace msavelayout
{
    /// <summary>
    /// Dialog for entering a layout name to save UI layout, with a dropdown for existing layouts.
    /// </summary>
    public class TSaveLayout : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.StdCtrls.TComboBox Layout;
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public void FormShow(object Sender)
        {
            // The typed text is saved first because clearing Items can reset it; it is put back
            // after the list is rebuilt.
            string f = Layout.Text;
            Layout.Items.Clear();
            // Lists the *.mil files in the program folder without recursion, showing names without
            // path or extension.
            Borland.Vcl.Classes.TStringList d = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "*.mil", false, false);
            for (int a = 1, b = d.Count; a <= b; ++a)
                Layout.Items.Add(mUtils.Unit.ExtractFileNameOnly(d.get_Strings(a - 1)));
            d.Free();
            Layout.Text = f;
        }
        public TSaveLayout(Component AOwner) : base(AOwner)
        {
        }
    }
}
namespace mdeletelayout
{
    /// <summary>
    /// Dialog for selecting and deleting layout files.
    /// </summary>
    public class TDeleteLayout : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.StdCtrls.TListBox Layout;
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public void FormShow(object Sender)
        {
            Layout.Items.Clear();
            Borland.Vcl.Classes.TStringList d = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "*.mil", false, false);
            for (int a = 1, b = d.Count; a <= b; ++a)
                Layout.Items.Add(mUtils.Unit.ExtractFileNameOnly(d.get_Strings(a - 1)));   
            d.Free();
            Layout.SetFocus();
        }
        public TDeleteLayout(Component AOwner) : base(AOwner)
        {
        }
    }
}
