/*
 * Runs Project > Build, Batch Build and Options against a small project that each test writes into
 * its own temporary folder, then checks the files left under that folder's Release directory. Load
 * writes a support file, a payload, the script p.mia and the project p.mpr, whose layout and
 * profile fields pick the case, and then loads the project. Build runs a menu handler while a 30
 * ms poll closes a failed build's modal dialog, and it returns the progress text. Out maps names
 * into Release, and List reads archive contents with 7zz. Dispose loads a new project before it
 * deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Borland.Vcl.Buttons;
using Xunit;
using SWF = System.Windows.Forms;

/// <summary>Project > Build, Batch Build and Options on a small project written to a temporary folder.</summary>
public class BuildTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder; the GUID's "N"
    /// format gives 32 hex digits with no hyphens.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "build" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// This is written into p.mpr right after "Sample", and UncompressedBuildLaysOutTheSetupFolder
    /// expects the same pair, in that order, inside the generated p.exe.
    /// </summary>
    const string Code = "{11111111-2222-3333-4444-555555555555}";

    public BuildTests()
    {
        Ui.Start();
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        Ui.Run(() => qualara.Unit.ui.CreateNewProject());
        Directory.Delete(dir, true);
    }

    /// <summary>A project with one support file and a script installing a file in the web media block Extras.</summary>
    void Load(int layout, string profile = "Default")
    {
        File.WriteAllText(Path.Combine(dir, "readme.txt"), "read me");
        File.WriteAllText(Path.Combine(dir, "a.txt"), "payload");
        // Sections end with "$": first the two action kinds, then one key per action, then each
        // key followed by its fields. The web media block is named Extras, which the Web build
        // must turn into data/Extras.7zip.
        File.WriteAllLines(Path.Combine(dir, "p.mia"), new[] { "Web Media Block", "Install Files", "$", "{A}", "{B}", "$",
            "{A}", "Extras", "http://127.0.0.1/", "FALSE",
            "{B}", "a.txt", "FALSE", "$TARGETDIR$", "FALSE", "FALSE", "FALSE", "TRUE", "FALSE", "FALSE", "FALSE", "FALSE", "FALSE", "$",
            "", "", "$", "Extras\\", "Extras\\", "$" });
        string mpr = Path.Combine(dir, "p.mpr");
        // Field 8 is the layout and field 9 the compression profile; in the tests below, 0 gives
        // Release/Uncompressed, 1 gives Release/Single and 2 gives Release/Web. "German" is the
        // language, which is why mia.dll is compared with trans/translations.German.
        File.WriteAllLines(mpr, new[] { "p.mia", "$", "readme.txt", "$", "", "", "$", "$", layout.ToString(), profile, "TRUE", "", "Maker", "Sample", Code,
            "{22222222-2222-3333-4444-555555555555}", "1.0.0", "German", "", "", "", "", "{33333333-2222-3333-4444-555555555555}",
            "", "", "", "", "", "FALSE", "", "FALSE" });
        Ui.Run(() => qualara.Unit.ui.LoadProject(mpr));
    }

    /// <summary>Runs work (which opens the build dialog); a failed build's dialog is closed with its Close button.
    /// Returns the progress lines.</summary>
    static string Build(Action work)
    {
        var b = mbuild.Unit.Build;
        // The callback starts a poll on the build form. While the form is modal with a Close-kind
        // Cancel button, that button is clicked, and the poll stops at the first tick that finds
        // the form no longer modal.
        Ui.When(b, f => Every(() =>
        {
            if (f.IsModal && f.Cancel.Kind == TBitBtnKind.bkClose) f.Cancel.PerformClick();
            return !f.IsModal;
        }));
        // The poll has to be set up before work runs, because work opens the build dialog.
        Ui.Run(work);
        // The log is read after work has returned, from the build form's Output memo.
        return Ui.Run(() => b.Output.Lines.Text);
    }

    static void Every(Func<bool> done)
    {
        var t = new SWF.Timer { Interval = 30 };
        // Stop and Dispose run inside the first tick whose done() returns true, so done may be
        // called many times but is never called again after that.
        t.Tick += (s, e) => { if (done()) { t.Stop(); t.Dispose(); } };
        t.Start();
    }

    string Out(string path) => Path.Combine(dir, "Release", path);

    static string List(string archive)
    {
        // The archive path is quoted so that names with spaces work, and stdout is read to the end
        // before WaitForExit so that a full pipe cannot stall the child.
        var p = Process.Start(new ProcessStartInfo("7zz", "l \"" + archive + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        string s = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return s;
    }

    [Fact]
    public void UncompressedBuildLaysOutTheSetupFolder()
    {
        Load(0);
        string log = Build(() => qualara.Unit.ui.Build1Click(qualara.Unit.ui));
        Assert.Contains("Compressed runtime files", log);
        // The log is passed as the failure message, so a missing database shows what the build
        // printed.
        Assert.True(File.Exists(Out("Uncompressed/p.msi")), log);
        Assert.True(File.Exists(Out("Uncompressed/data/p.msi")));
        string setup = File.ReadAllText(Out("Uncompressed/p.exe"));
        // The setup file holds the product code and then "Sample", each followed by CRLF.
        Assert.Contains("$\r\n" + Code + "\r\nSample\r\n", setup);
        Assert.EndsWith("$\r\n0\r\n$\r\n", setup);
        Assert.Equal(File.ReadAllText(Path.Combine(mUtils.Unit.EXEDIR, "trans/translations.German")), File.ReadAllText(Out("Uncompressed/mia.dll")));
        Assert.Contains("readme.txt", List(Out("Uncompressed/p.res")));
    }

    [Fact]
    public void SingleBuildLeavesOneSelfExtractingSetup()
    {
        Load(1);
        string log = Build(() => qualara.Unit.ui.Build1Click(qualara.Unit.ui));
        Assert.Contains("Cleaned up", log);
        // GetFileSystemEntries must return exactly one entry, so every intermediate file has to be
        // gone, which matches "Cleaned up" in the log.
        Assert.Equal(new[] { Out("Single/p.exe") }, Directory.GetFileSystemEntries(Out("Single")));
        // Read as text, the executable starts with this installer configuration header, and 7zz
        // can still list the packed files in it.
        Assert.StartsWith(";!@Install@!UTF-8!", File.ReadAllText(Out("Single/p.exe")));
        string list = List(Out("Single/p.exe"));
        foreach (string name in new[] { "mia.exe", "mia.msi", "mia.dll", "mia.res" }) Assert.Contains(name, list);
    }

    [Fact]
    public void WebBuildPacksEachMediaBlock()
    {
        Load(2);
        string log = Build(() => qualara.Unit.ui.Build1Click(qualara.Unit.ui));
        Assert.Contains("Compressed web media block Extras", log);
        Assert.True(File.Exists(Out("Web/p.exe")), log);
        Assert.Contains("a.txt", List(Out("Web/data/Extras.7zip")));
        // Only the packed archive stays; the staged Extras folder must have been removed.
        Assert.False(Directory.Exists(Out("Web/data/Extras")));
    }

    [Fact]
    public void CancelStopsTheBuild()
    {
        Load(0);
        var b = mbuild.Unit.Build;
        // Clicked as the window system clicks it: the dialog stays until the build thread has stopped.
        bool openAtAbort = false;
        // OnChange fires on each change of the Output memo. The first line triggers the cancel,
        // and openAtAbort records whether the dialog was still modal when the abort message
        // arrived.
        Ui.Run(() => b.Output.OnChange = s =>
        {
            // The WinForms Button is looked up from the VCL button's Handle, so the click takes
            // that path instead of the VCL PerformClick.
            if (b.Output.Lines.Count == 1) ((SWF.Button)SWF.Control.FromHandle(b.Cancel.Handle)).PerformClick();
            if (b.Output.Lines.Text.Contains("Aborted by user")) openAtAbort = b.IsModal;
        });
        // The finally clears OnChange, because mbuild.Unit.Build is reached through a static and
        // is reused by later tests.
        try
        {
            string log = Build(() => qualara.Unit.ui.Build1Click(qualara.Unit.ui));
            Assert.EndsWith("Error during build: Aborted by user\r\n", log);
            Assert.True(openAtAbort);
            // The absence of a database shows the build stopped before writing it.
            Assert.False(File.Exists(Out("Uncompressed/p.msi")));
        }
        finally { Ui.Run(() => b.Output.OnChange = null); }
    }

    [Fact]
    public void MissingProfileEndsWithItsMessage()
    {
        // "Missing" names no existing profile, so the build ends with a message rather than a log;
        // the Build helper is not used because the form ends with mrCancel, as asserted below.
        Load(0, "Missing");
        string text = null;
        Ui.AnswerMessage("OK", t => text = t);
        Ui.Run(() => qualara.Unit.ui.Build1Click(qualara.Unit.ui));
        Assert.Equal(Borland.Vcl.Controls.TModalResult.mrCancel, Ui.Run(() => mbuild.Unit.Build.ModalResult));
        Assert.Contains("Compression profile not found", text);
        Assert.False(Directory.Exists(Out("Uncompressed")));
    }

    [Fact]
    public void BatchBuildBuildsEachCheckedType()
    {
        Load(2);
        var f = mbatchbuild.Unit.BatchBuild;
        // Two boxes are checked and Web is cleared before OK; the assertions show that these
        // produce the Uncompressed and Single folders.
        Ui.When(f, x => { x.CD.Checked = true; x.SFX.Checked = true; x.Web.Checked = false; x.BitBtn1.PerformClick(); });
        Ui.Run(() => qualara.Unit.ui.BatchBuild1Click(qualara.Unit.ui));
        Assert.Equal(Borland.Vcl.Controls.TModalResult.mrOk, Ui.Run(() => f.ModalResult));
        Assert.True(File.Exists(Out("Uncompressed/p.exe")));
        Assert.True(File.Exists(Out("Single/p.exe")));
        Assert.False(Directory.Exists(Out("Web")));
        // BuildLayout is still the 2 that was loaded, so a batch build does not change the
        // project's layout.
        Assert.Equal(2, Ui.Run(() => qualara.Unit.ProjectStruct.BuildLayout));
    }

    [Fact]
    public void OptionsOkStoresTheSettings()
    {
        Load(0);
        string[] profiles = null, languages = null;
        var o = moptions.Unit.Options;
        Ui.When(o, f =>
        {
            // Item texts are split on CRLF, and RemoveEmptyEntries drops the empty piece after the
            // final line break.
            profiles = f.Profiles.Items.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            languages = f.Language.Items.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Selecting tree item 4 is what leaves the notebook on the Summary Information page,
            // which is checked below.
            f.Tree.Items[4].Selected = true;
            // Checking Web is what turns the loaded BuildLayout of 0 into the 2 asserted below.
            f.Web.Checked = true;
            f.Language.ItemIndex = f.Language.Items.IndexOf("French");
            f.Title.Text = "New title";
            f.BitBtn1.PerformClick();
        });
        Ui.Run(() => qualara.Unit.ui.Options1Click(qualara.Unit.ui));
        Assert.Contains("Default", profiles);
        // The list is sorted first, so only the set of languages is checked, not their order.
        Array.Sort(languages);
        Assert.Equal(new[] { "English", "French", "German" }, languages);
        var p = Ui.Run(() => qualara.Unit.ProjectStruct);
        Assert.Equal(2, p.BuildLayout);
        Assert.Equal("French", p.Language);
        Assert.Equal("New title", p.Title);
        Assert.Equal("Summary Information", Ui.Run(() => o.Notebook.ActivePage));
        // Pressing OK in the dialog marks the project as changed.
        Assert.True(Ui.Run(() => qualara.Unit.Dirty));
    }
}
