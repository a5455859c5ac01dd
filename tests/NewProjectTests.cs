/*
 * Drives the new-project dialog end to end through the main window's File > New Project > Other
 * handler, then checks the files left on disk and the project the main window holds afterwards.
 * Each test gets its own temporary root folder and a fresh project from the constructor; Dispose
 * resets the project and deletes the folder. Create registers its answer with Ui.When before it
 * triggers the menu command, so the modal dialog is filled in as soon as it opens. Message boxes
 * the dialog raises are answered beforehand with Ui.AnswerMessage. The template tests use
 * PlugInTests.Register so that the prerequisite actions exist.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// The new-project dialog's jobs, each through File &gt; New Project &gt; Other: a blank project, a
/// project from a template, a plug-in skeleton, and the Project Wizard's generated project.
/// </summary>
public class NewProjectTests : IDisposable
{
    /// <summary>
    /// A GUID in the folder name keeps the folders of separate test instances apart; every project
    /// these tests create goes under it.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "newproj-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// This is the dialog instance the main window shows; Create hooks it before it opens.
    /// </summary>
    static mnewproject.TNewProject Dialog => mnewproject.Unit.NewProject;

    public NewProjectTests()
    {
        // The main window is started before the first Ui.Run call; CreateNewProject then replaces
        // any project an earlier test left open.
        Ui.Start();
        Ui.Run(() => qualara.Unit.ui.CreateNewProject());
        Directory.CreateDirectory(root);
    }

    public void Dispose()
    {
        // The project is reset before the folder is deleted, so the main window no longer refers
        // to files that are about to be removed.
        Ui.Run(() => qualara.Unit.ui.CreateNewProject());
        Directory.Delete(root, true);
    }

    /// <summary>Opens the dialog as File &gt; New Project &gt; Other does, picks a project kind, names it and confirms.</summary>
    void Create(string kind, string name)
    {
        // Set only inside the handler; the Assert after the menu call fails if the dialog never
        // opened.
        bool done = false;
        Ui.When(Dialog, f =>
        {
            // Selects each item whose caption equals kind exactly; an unknown kind selects
            // nothing.
            for (int i = 0; i < f.All.Items.Count; i++) if (f.All.Items[i].Caption == kind) f.All.Items[i].Selected = true;
            f.ProjectName.Text = name;
            f.ProjectFolder.Text = root;
            // If OK leaves ModalResult at mrNone, as when the input is refused, the finally
            // presses BitBtn2 so the modal loop still ends and Other1Click can return, even if OK
            // throws.
            try { f.OK.PerformClick(); }
            finally { if (f.ModalResult == Borland.Vcl.Controls.TModalResult.mrNone) f.BitBtn2.PerformClick(); }
            done = true;
        });
        // The handler was registered first, so the modal dialog this opens is answered from inside
        // its own loop.
        Ui.Run(() => qualara.Unit.ui.Other1Click(qualara.Unit.ui));
        Assert.True(done);
    }

    static string[] Lines(string file) => File.ReadAllLines(file);
    /// <summary>
    /// Reads the main window's script list on the UI thread, one entry per script line.
    /// </summary>
    static string[] Script() => Ui.Run(() => Enumerable.Range(0, qualara.Unit.ui.Script.Items.Count).Select(i => qualara.Unit.ui.Script.Items.get_Strings(i)).ToArray());

    [Fact]
    public void BlankProjectWipesAnExistingFolderAfterAskingAndIsWritten()
    {
        // The project's folder already exists and holds a stray file; after the Yes answer, only
        // the two project files may remain.
        Directory.CreateDirectory(Path.Combine(root, "Blank"));
        File.WriteAllText(Path.Combine(root, "Blank", "old.txt"), "old");
        string asked = null;
        // The next message box is answered Yes, and its text is kept for the check below.
        Ui.AnswerMessage("Yes", t => asked = t);
        Create("Blank Script", "Blank");
        Assert.Contains("Use folder for new project?", asked);
        string dir = Path.Combine(root, "Blank");
        // Names are sorted, so the comparison does not depend on directory order; old.txt must be
        // gone.
        Assert.Equal(new[] { "Blank.mia", "Blank.mpr" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(s => s));
        // The project file's first line names the script file.
        Assert.Equal("Blank.mia", Lines(Path.Combine(dir, "Blank.mpr"))[0]);
        // A blank script file holds five lines of "$" only.
        Assert.Equal(new[] { "$", "$", "$", "$", "$" }, Lines(Path.Combine(dir, "Blank.mia")));
        // The project path is normalised to forward slashes before it is compared with the
        // Path.Combine result.
        Assert.Equal(Path.Combine(dir, "Blank.mpr"), Ui.Run(() => qualara.Unit.CurrentProjectName).Replace('\\', '/'));
    }

    [Fact]
    public void AnEmptyNameIsRefused()
    {
        string said = null;
        Ui.AnswerMessage("OK", t => said = t);
        // The helper's finally cancels the dialog once the message has been answered.
        Create("Blank Script", "");
        Assert.Contains("Please enter a project name.", said);
        // A refused name leaves root without any file or folder.
        Assert.Empty(Directory.GetFileSystemEntries(root));
    }

    [Theory]
    [InlineData("Win32 Script", 0)]
    [InlineData(".NET Script", 2)]
    public void TemplateProjectIsCopiedRenamedAndOpenedWithItsPrerequisites(string kind, int framework)
    {
        // The templates' prerequisites are the Project Wizard's plug-in actions.
        string[] keys = { PlugInTests.Register("Windows Installer", "CHECK/INSTALL Windows Installer"), PlugInTests.Register(".NET Framework", "CHECK/INSTALL .NET Framework") };
        // Register returns null for an action that was already registered, so only the keys this
        // test created are deleted; the finally leaves the registry as it was found even if Create
        // throws.
        try { Create(kind, "App"); }
        finally { foreach (string key in keys.Where(k => k != null)) Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(key, false); }
        string dir = Path.Combine(root, "App");
        Assert.Equal(new[] { "App.mia", "App.mpr" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(s => s));
        string[] mpr = Lines(Path.Combine(dir, "App.mpr"));
        Assert.Equal("App.mia", mpr[0]);
        // Every "$$$" marker is gone from the written project file.
        Assert.DoesNotContain(mpr, l => l.Contains("$$$"));
        Assert.Equal("App", Ui.Run(() => qualara.Unit.ProjectStruct.Name));
        Assert.Contains("SET VARIABLE TARGETDIR TO C:\\Program Files\\My Application", Script());
        Assert.Contains("APPLY INSTALL (get result into variable SUCCESS )", Script());
        // Both kinds carry the Windows Installer check twice; only the .NET count differs by kind,
        // as the framework parameter gives.
        Assert.Equal(2, Script().Count(l => l == "CHECK/INSTALL Windows Installer"));
        Assert.Equal(framework, Script().Count(l => l == "CHECK/INSTALL .NET Framework"));
        string error = null;
        // The opened script is compiled with the project's current tables; the test expects -1,
        // and error receives any message.
        Assert.Equal(-1, Ui.Run(() => mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref error)));
    }

    [Theory]
    [InlineData("Visual C++ Plug-In", "mIDEPlug.cpp", "Debug/readme.txt")]
    [InlineData("Delphi Plug-In", "mIDEPlug.dpr", "2copy/PlugIntf.pas")]
    public void PlugInSkeletonGetsItsRegistrationRewritten(string kind, string source, string copied)
    {
        // A message box raised during creation is answered No.
        Ui.AnswerMessage("No");
        Create(kind, "MyPlug");
        string dir = Path.Combine(root, "MyPlug");
        Assert.True(File.Exists(Path.Combine(dir, source)));
        Assert.True(File.Exists(Path.Combine(dir, copied)));
        // Only register.reg is expected in the folder; registerx.reg must not be there.
        Assert.False(File.Exists(Path.Combine(dir, "registerx.reg")));
        string reg = File.ReadAllText(Path.Combine(dir, "register.reg"));
        Assert.Contains("\\Plug-Ins\\MyPlug]", reg);
        // The .reg text escapes backslashes, so each backslash in the expected DLL path is doubled
        // before the search.
        Assert.Contains("@=\"" + (root + "\\MyPlug\\mIDEPlug.dll").Replace("\\", "\\\\") + "\"", reg);
        // No "%%%" marker remains in the registration file.
        Assert.DoesNotContain("%%%", reg);
    }

    /// <summary>
    /// Selecting the list view's last item moves the wizard on by one page, as the page check after
    /// the features shows.
    /// </summary>
    static void Next(mwizard.TWizard w) => w.ListView.Items[w.ListView.Items.Count - 1].Selected = true;

    [Fact]
    public void WizardWritesAndOpensAProjectWhoseScriptRenders()
    {
        string app = Path.Combine(root, "app.exe");
        File.WriteAllText(app, "program");
        // The next file-open dialog is answered with app, so both file pages add this file.
        Ui.AnswerMessage("Open", null, app);
        Ui.When(mwizardbrowse.Unit.WizardBrowse, k =>
        {
            // In VCL, setting ItemIndex from code does not raise the change event, so
            // FilesFeaturesChange is called by hand to load the second feature's files.
            k.FilesFeatures.ItemIndex = 1;
            k.FilesFeaturesChange(k);
            k.Files.Items[0].Selected = true;
            k.OK.PerformClick();
        });
        // The value editor adds Size with data 42 and ValueWord checked; this is the "New
        // Key\nSize\n42" entry checked in the script file at the end.
        Ui.When(mwizardedit.Unit.WizardEdit, e =>
        {
            e.ValueName.Text = "Size";
            e.ValueData.Text = "42";
            e.ValueWord.Checked = true;
            e.BitBtn1.PerformClick();
        });
        Ui.When(mwizard.Unit.Wizard, w =>
        {
            w.Manufacturer.Text = "Acme";
            Next(w);
            // Minimum OS index 7 gives the CHECKOS entry asserted at the end; msi20 is cleared.
            w.MinimumOS.ItemIndex = 7;
            w.msi20.Checked = false;
            Next(w);
            // Two features added and the last deleted: its neighbour is then current, and goes next.
            for (int i = 0; i < 2; i++) { w.Features.Selected = w.Features.Items[0]; w.NewFeature.PerformClick(); }
            // The last gets a child with a file; the child's rows go with it, not onto another feature.
            w.NewFeature.PerformClick();
            // The file is added under the child feature, so deleting that feature must also empty
            // slFiles.
            w.AddFile(4, 3, app);
            w.Features.Selected = w.Features.Items[3];
            w.DeleteFeature.PerformClick();
            w.DeleteFeature.PerformClick();
            // Only the root and Default remain, in this order.
            Assert.Equal("All Features,Default", string.Join(",", w.Features.Items.Select(n => n.Text)));
            Assert.Equal(0, mwizard.Unit.slFiles.Count);
            Next(w);
            // The page after the features must be Files.
            Assert.Equal("Files", w.Notebook.ActivePage);
            w.FilesFeatures.ItemIndex = 1;
            w.FilesFeaturesChange(w);
            // AddFiles opens the file dialog that is answered with app.
            w.AddFiles.PerformClick();
            Next(w);
            // A new shortcut is created, selected and also put on the desktop; the script must
            // then hold both CREATE SHORTCUT lines.
            w.NewIcon.PerformClick();
            w.Shortcuts.Items[0].Selected = true;
            w.Desktop.Checked = true;
            Next(w);
            // On the registry page, the second feature is chosen, item 2 becomes the parent of a
            // new key, and a value is added through the editor hooked above.
            w.RegFeatures.ItemIndex = 1;
            w.RegFeaturesChange(w);
            w.RegKeys.Items[2].Selected = true;
            w.NewRegKey.PerformClick();
            w.NewRegVal.PerformClick();
            Next(w);
            // One page is passed unchanged; BuildNow then makes the last step build the new
            // project.
            Next(w);
            w.BuildNow.Checked = true;
            Next(w);
        });
        // "Build now" builds the new project; a failed build would keep its dialog open.
        string buildLog = null;
        // Polls every 50 ms: it copies the build output for the final assertion's message, presses
        // Cancel once it has become Close, and disposes the timer when the dialog is no longer
        // modal.
        Ui.When(mbuild.Unit.Build, b =>
        {
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (o, e) => { buildLog = b.Output.Lines.Text; if (b.Cancel.Kind == Borland.Vcl.Buttons.TBitBtnKind.bkClose) b.Cancel.PerformClick(); if (!b.IsModal) t.Dispose(); };
            t.Start();
        });
        // The wizard, browse, editor and build handlers are all waiting; they are answered in turn
        // from within this dialog's flow.
        Create("Project Wizard", "Demo");

        string dir = Path.Combine(root, "Demo");
        string[] mpr = Lines(Path.Combine(dir, "Demo.mpr")), mia = Lines(Path.Combine(dir, "Demo.mia")), script = Script();
        Assert.Equal("Demo.mia", mpr[0]);
        Assert.Equal(new[] { "welcome.dfm", "welcome.dfm.miaf" }, mpr.Where(l => l.StartsWith("welcome")));
        Assert.True(File.Exists(Path.Combine(dir, "componentstree.dfm")));
        // The script's line count is the index of the first "$" line in the script file.
        int lines = Array.IndexOf(mia, "$");
        Assert.Equal(lines, script.Length);
        // These are the indices of the "$" lines in the project file; between the second and the
        // third there is one line per script line. For example, with "$" at 4 and 10, the block
        // holds 10 − 4 − 1 = 5 lines.
        int[] ends = mpr.Select((l, i) => l == "$" ? i : -1).Where(i => i >= 0).ToArray();
        Assert.Equal(lines, ends[2] - ends[1] - 1);
        Assert.Contains("CHECKOS\n25\n", string.Join("\n", mia));
        Assert.Contains("New Key\nSize\n42\nFALSE\nTRUE", string.Join("\n", mia));
        // Each line generated from the pages above must appear exactly as written in the script.
        foreach (string line in new[] { "DEFINE COMPONENT: Default", "GET COMPONENT Default SELECTION into VARIABLE SELECTED",
            "INSTALL FILES " + app + " to $TARGETDIR$", "CREATE SHORTCUT $SHORTCUTFOLDER$\\app to $TARGETDIR$\\app.exe",
            "CREATE SHORTCUT $DESKTOPDIR$\\app to $TARGETDIR$\\app.exe", "WRITE REGISTRY KEY HKCU\\New Key\\Size, 42",
            "IF VARIABLE CHECKOS not Equals TRUE", "IF VARIABLE SHORTCUTFILESALL Equals ", "SET VARIABLE TARGETDIR TO $PROGRAMFILES$\\Acme Demo", "DISPLAY DIALOG: welcome" })
            Assert.Contains(line, script);
        // The package exists only after a successful build; the build log is the failure message.
        Assert.True(File.Exists(Path.Combine(dir, "Release", "Uncompressed", "Demo.msi")), buildLog);
    }
}
