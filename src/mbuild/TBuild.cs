/*
 * Runs one build in a modal window and reports its result through ModalResult. FormShow works out
 * the release folder, layout and compression profile from the mautomate th* globals, lists them in
 * Settings, and then either reports an error and closes, or starts a TBuildThread and starts
 * polling. The form and the thread share only the mbuildthread.Unit values: FormShow resets
 * Finished, Cancelled and Success before the thread starts, TimerTimer reads Finished and Success,
 * and CancelClick sets Cancelled. Only a finished, successful build closes with mrOk, and
 * TBatchBuild.DoBuild relies on that result.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;
using Borland.Vcl.Menus;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using System.IO;
using Borland.Delphi.System;
using Borland.Vcl.Buttons;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl;
using Borland.Vcl.ExtCtrls;
using ZalnoZa;
using ZalnoZa.Codex;
using mUtils;
using mbuildthread;
using mautomate;
using Borland.Vcl.SysUtils;
using Borland.Vcl.MMSystem;

namespace mbuild
{
public class TBuild : TForm
{
    public TBitBtn Cancel;
    public TGroupBox GroupBox1;
    public TMemo Settings;
    public TMemo Output;
    public TTimer Timer;
    public TTimer CancelTimer;
    /// <summary>
    /// Each step may set ErrMsg without stopping the steps after it, so a later error message
    /// replaces an earlier one. Any exception raised by these steps becomes the message instead.
    /// </summary>
    public void FormShow(
    object Sender
    )
    {
        string ErrMsg;
        string Build="";
        try
        {
            Cancel.Kind = TBitBtnKind.bkCancel;
            // With mrNone the Cancel button does not close the form by itself; CancelClick decides
            // whether to close or to ask the running build to stop.
            Cancel.ModalResult = TModalResult.mrNone;
            ErrMsg = "";
            Settings.Lines.Clear();
            Settings.Lines.Add("Building Project: " + mautomate.Unit.thProjectStruct.Name);
            // The build goes to the custom folder unless BuildInFolder is set. In that case it
            // goes to EXEDIR while the project has no name, and to PROJDIR once it has one.
            if (!mautomate.Unit.thProjectStruct.BuildInFolder)
                mautomate.Unit.thBuildToFolder = mautomate.Unit.thProjectStruct.BuildCustomFolder;

            else
                if (Borland.Delphi.System.Unit.CompareStrings(mautomate.Unit.thCurrentProjectName, "") == 0)
                mautomate.Unit.thBuildToFolder = mUtils.Unit.EXEDIR;

            else
                mautomate.Unit.thBuildToFolder = mUtils.Unit.PROJDIR;

            // An empty custom folder gives an error. A missing folder is created together with any
            // missing parents, and is checked again afterwards.
            if (Borland.Delphi.System.Unit.CompareStrings(mautomate.Unit.thBuildToFolder, "") == 0)
                ErrMsg = "Please choose a valid build folder";

            else
                if (!Borland.Vcl.SysUtils.Unit.DirectoryExists(mautomate.Unit.thBuildToFolder))
            {
                Borland.Vcl.SysUtils.Unit.ForceDirectories(mautomate.Unit.thBuildToFolder);
                if (!Borland.Vcl.SysUtils.Unit.DirectoryExists(mautomate.Unit.thBuildToFolder))
                    ErrMsg = "Unable to create build folder";

            }

            // The layout subfolder is appended to the release folder, e.g. PROJDIR "C:\Proj\" with
            // layout 1 gives "C:\Proj\Release\Single\", and a custom "D:\Out" with layout 2 gives
            // "D:\Out\Release\Web\". These subfolders are not created here.
            mautomate.Unit.thBuildToFolder = mUtils.Unit.AssertDir(mautomate.Unit.thBuildToFolder) + "Release\\";
            if (mautomate.Unit.thProjectStruct.BuildLayout == 0)
                mautomate.Unit.thBuildToFolder += "Uncompressed\\";

            if (mautomate.Unit.thProjectStruct.BuildLayout == 1)
                mautomate.Unit.thBuildToFolder += "Single\\";

            if (mautomate.Unit.thProjectStruct.BuildLayout == 2)
                mautomate.Unit.thBuildToFolder += "Web\\";

            Settings.Lines.Add("Output Folder: " + mautomate.Unit.thBuildToFolder);
            if (mautomate.Unit.thProjectStruct.BuildLayout == 0)
                Build = "Uncompressed Directory Layout";

            if (mautomate.Unit.thProjectStruct.BuildLayout == 1)
                Build = "Compressed Single Self Installing EXE";

            if (mautomate.Unit.thProjectStruct.BuildLayout == 2)
                Build = "Compressed Web-Based EXE";

            if (mautomate.Unit.thProjectStruct.BuildDebug)
                Build = Build + " [debug build]";

            // The layout number (0, 1 or 2, set by TBatchBuild.DoBuild) is also handed to the
            // build thread's unit.
            mbuildthread.Unit.BuildForm = mautomate.Unit.thProjectStruct.BuildLayout;
            Settings.Lines.Add("Deployment Type: " + Build);
            // RefreshProfiles runs between LoadPlugIns and FreePlugIns, so plug-ins are loaded
            // while the profile list is rebuilt and released right after.
            ZalnoZa.Codex.Unit.LoadPlugIns();
            moptions.Unit.Options.RefreshProfiles();
            ZalnoZa.Codex.Unit.FreePlugIns();
            // The profile name must match an entry of the Options form's profile list exactly.
            if (moptions.Unit.Options.Profiles.Items.IndexOf(mautomate.Unit.thProjectStruct.CompressProfile) == -1)
                ErrMsg = "Compression profile not found";

            mbuildthread.Unit.CompressionProfile = mautomate.Unit.thProjectStruct.CompressProfile;
            Settings.Lines.Add("Compression Profile: " + mautomate.Unit.thProjectStruct.CompressProfile);
        }
        catch (System.Exception E)
        {
            // ExceptObject holds the exception only while the message is built, and is cleared
            // again afterwards.
            Borland.Delphi.System.Unit.ExceptObject = E;
            ErrMsg = "Error during build: " + E.Message;
            Borland.Delphi.System.Unit.ExceptObject = null;
        }

        if (ErrMsg.CompareTo("") != 0)
        {
            // In a window the error goes to a message box titled with the application title set at
            // start-up; in console mode it is printed instead.
            if (!Unit.IsConsole)
                Borland.Vcl.Forms.Unit.Application.MessageBox(ErrMsg, Borland.Vcl.Forms.Unit.Application.Title, 16);

            else
            {
                System.Console.WriteLine("ERROR: " + ErrMsg);
                System.Console.WriteLine();
            }

            // The form is not closed here: CancelTimer's first tick sets mrCancel after the form
            // has finished showing.
            CancelTimer.Enabled = true;
        }

        else
        {
            Cancel.Kind = TBitBtnKind.bkCancel;
            Output.Lines.Clear();
            // The flags are reset before the thread is created, so the first timer tick cannot see
            // a previous build's Finished or Success.
            mbuildthread.Unit.Finished = false;
            mbuildthread.Unit.Cancelled = false;
            mbuildthread.Unit.Success = false;
            Cancel.Enabled = true;
            Unit.BuildThread = new TBuildThread(false);
            Timer.Enabled = true;
        }
    }

    /// <summary>
    /// The timer is switched off for each tick and switched back on only while the build is
    /// unfinished, so ticks never overlap and polling stops once the thread is done.
    /// </summary>
    public void TimerTimer(
    object Sender
    )
    {
        Timer.Enabled = false;
        if (mbuildthread.Unit.Finished)
            if (mbuildthread.Unit.Success)
        {
            Borland.Vcl.MMSystem.Unit.PlaySound(mUtils.Unit.EXEDIR + "audio\\build_successful.wav", 0, 131073);
            // Success closes the modal form with mrOk, which lets TBatchBuild go on to the next
            // layout.
            ModalResult = TModalResult.mrOk;
        }

        else
        {
            Borland.Vcl.MMSystem.Unit.PlaySound(mUtils.Unit.EXEDIR + "audio\\build_errors.wav", 0, 131073);
            // After a failure the form stays open with a Close button so the output can be read; a
            // console run closes at once with mrCancel.
            Cancel.Kind = TBitBtnKind.bkClose;
            Cancel.Enabled = true;
            if (Unit.IsConsole)
                ModalResult = TModalResult.mrCancel;

        }

        else
            Timer.Enabled = true;
    }

    public void CancelClick(
    object Sender
    )
    {
        // After a failure the button closes the form. During a build it only sets Cancelled and
        // shows "Wait", and the form stays open until TimerTimer sees the thread finish.
        if (Cancel.Kind == TBitBtnKind.bkClose)
            ModalResult = TModalResult.mrCancel;

        else
        {
            mbuildthread.Unit.Cancelled = true;
            Cancel.Enabled = false;
            Cancel.Caption = "Wait";
        }
    }

    public void CancelTimerTimer(
    object Sender
    )
    {
        // The timer runs once, to close the form after an error found in FormShow.
        CancelTimer.Enabled = false;
        ModalResult = TModalResult.mrCancel;
    }

    public TBuild(
    Component AOwner
    ) : base(AOwner)
    {
    }

    public TBuild(
    Component AOwner,
    [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(wf))] wf wf
    ) : base(AOwner, Dummy, wf)
    {
    }

    /// <summary>
    /// Class reference passed to Application.CreateForm at start-up to create the Build form.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class /* class constructor */ Meta : TForm.Meta
    {
        public static Meta Instance;
        public Meta()
        {
            FInstanceTypeHandle = typeof(TBuild).TypeHandle;
            FClassParent = TForm.Meta.Instance;
        }

        /// <summary>
        /// Instance is created in the static constructor, which also forces TBuild's own class
        /// constructor to run the first time Meta is used.
        /// </summary>
        static Meta()
        {
            Instance = new Meta();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBuild).TypeHandle);
        }

        /// <summary>
        /// Create builds the form with the given owner; CreateNew passes on the extra construction
        /// arguments.
        /// </summary>
        public override object Create(
        Component AOwner
        )
        {
            return new TBuild(AOwner);
        }

        public override object CreateNew(
        Component AOwner,
        [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(wf))] wf wf
        )
        {
            return new TBuild(AOwner, Dummy, wf);
        }

    }

}

}
