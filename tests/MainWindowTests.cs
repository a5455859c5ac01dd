/*
 * Exercises the main window: the action list at start, inserting, editing and deleting script
 * lines, the clipboard and move commands, find and breakpoints, and saving, opening and reopening
 * a project. Each test gets its own window reference and temporary folder. The constructor starts
 * from a new project with an empty recent-projects list, and Dispose clears Dirty before loading a
 * new project and deleting the folder. Insert and Select drive the script list as a user would,
 * and Lines reads back its displayed rows. StartShows runs the program as a separate mono process
 * and watches the X window tree until a given text appears.
 */
using System;
using System.IO;
using System.Linq;
using qualara;
using Xunit;

/// <summary>The main window's jobs: the start, script editing, and project save, open and reopen.</summary>
public class MainWindowTests : IDisposable
{
    readonly Tui ui = Ui.Start();
    readonly string dir = Path.Combine(Path.GetTempPath(), "mw" + Guid.NewGuid().ToString("N"));

    public MainWindowTests()
    {
        Directory.CreateDirectory(dir);
        // MRUF is cleared so that the Reopen count checked later holds only this test's project.
        Ui.Run(() => { ui.CreateNewProject(); Unit.MRUF.Clear(); });
    }

    public void Dispose()
    {
        // Dirty is cleared first so that CreateNewProject meets no unsaved changes.
        Ui.Run(() => { Unit.Dirty = false; ui.CreateNewProject(); });
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Rows come back as they are displayed, for example "// first" or "SET VARIABLE NAME TO
    /// value".
    /// </summary>
    string[] Lines() => Ui.Run(() => Enumerable.Range(0, ui.Script.Items.Count).Select(i => ui.Script.Items.get_Strings(i)).ToArray());

    /// <summary>Inserts a comment or a Set Variable line at the current line, as a double click on the action does.</summary>
    void Insert(string kind, string text, string value = "")
    {
        // The dialog answer is registered before the double click that opens it. Each new line
        // goes above the current one, so Comment "first" followed by Set Variable NAME puts the
        // SET line first.
        if (kind == "Comment") Ui.When(mscrcomment.Unit.scrComment, f => { f.Comment.Text = text; f.BitBtn1.PerformClick(); });
        else Ui.When(mscrsetvariable.Unit.scrSetVariable, f => { f.Variable.Text = text; f.Value.Text = value; f.BitBtn1.PerformClick(); });
        Ui.Run(() => { ui.Actions.ItemIndex = ui.Actions.Items.IndexOf(kind); ui.ActionsDblClick(ui.Actions); });
    }

    void Select(params int[] lines) => Ui.Run(() =>
    {
        // At least one index is needed: the first one becomes ItemIndex, and every listed index is
        // marked as selected.
        ui.Script.SetFocus();
        ui.Script.ClearSelection();
        ui.Script.ItemIndex = lines[0];
        foreach (int i in lines) ui.Script[i] = true;
    });

    [Fact]
    public void StartShowsTheActionsThenThePlugInSeparator()
    {
        Ui.Run(() =>
        {
            Assert.Equal(0, ui.Actions.Items.IndexOf("Comment"));
            Assert.True(ui.Actions.Items.IndexOf("-----------oOo-----------") > ui.Actions.Items.IndexOf("Get INI File Settings"));
            // A new project has no name, so the caption ends in "untitled".
            Assert.EndsWith("untitled", ui.Caption);
        });
    }

    [Fact]
    public void NewProjectOtherOpensTheNewProjectDialog()
    {
        bool shown = false;
        // The test only checks that the dialog was shown; it is closed with mrCancel.
        Ui.When(mnewproject.Unit.NewProject, f => { shown = true; f.ModalResult = Borland.Vcl.Controls.TModalResult.mrCancel; });
        Ui.Run(() => ui.Other1Click(ui));
        Assert.True(shown);
    }

    [Fact]
    public void ActionsAreInsertedEditedAndDeleted()
    {
        Insert("Comment", "first");
        Insert("Set Variable", "NAME", "value");
        Assert.Equal(new[] { "SET VARIABLE NAME TO value", "// first" }, Lines());
        Select(1);
        Ui.When(mscrcomment.Unit.scrComment, f => { Assert.Equal("first", f.Comment.Text); f.Comment.Text = "changed"; f.BitBtn1.PerformClick(); });
        Ui.Run(() => ui.EditAction1Click(ui));
        Assert.Equal("// changed", Lines()[1]);
        Select(0);
        Ui.Run(() => ui.Delete1Click(ui));
        Assert.Equal(new[] { "// changed" }, Lines());
        // Deleting the Set Variable line also removes its entries from SetVariable and
        // ScriptTypes.
        Assert.True(Ui.Run(() => Unit.Dirty && Unit.SetVariable.Count == 0 && Unit.ScriptTypes.Count == 1));
        // An action without settings goes in at once, no dialog covering the list: every row is
        // drawn again once the script is complete, not only the new current line.
        var drawn = new System.Collections.Generic.Dictionary<int, bool>();
        // For each row index, drawn records whether IndentHash already held one entry per row when
        // that row was painted; a later paint of the same row overwrites the earlier value.
        System.Windows.Forms.DrawItemEventHandler record = (s, e) => drawn[e.Index] = Unit.IndentHash.Count == ui.Script.Items.Count;
        var list = Ui.Run(() => (System.Windows.Forms.ListBox)System.Windows.Forms.Control.FromHandle(ui.Script.Handle));
        Ui.Run(() => { list.DrawItem += record; ui.Actions.ItemIndex = ui.Actions.Items.IndexOf("End"); ui.ActionsDblClick(ui.Actions); });
        // The two rows are "// changed" and the new End.
        try { Ui.WaitFor(() => drawn.Count == 2 && drawn.Values.All(complete => complete)); }
        finally { Ui.Run(() => list.DrawItem -= record); }
    }

    [Fact]
    public void DropFromTheActionsListInsertsAtTheDropPoint()
    {
        Insert("Comment", "a");
        Ui.When(mscrcomment.Unit.scrComment, f => { f.Comment.Text = "dropped"; f.BitBtn1.PerformClick(); });
        Ui.Run(() =>
        {
            ui.Actions.ItemIndex = ui.Actions.Items.IndexOf("Comment");
            var below = ui.Script.ItemRect(0);
            // y is 20 pixels below the only row, past the end of the list, so the dropped line
            // follows "// a".
            ui.Script.DragDrop(ui.Actions, 5, below.Bottom + 20);
        });
        Assert.Equal(new[] { "// a", "// dropped" }, Lines());
    }

    [Fact]
    public void LinesAreCopiedPastedMovedAndCommentedOut()
    {
        // Nothing copied pastes nothing into the empty script, and selects no line.
        Ui.Run(() => { ui.Script.SetFocus(); ui.Copy1Click(ui); ui.Paste1Click(ui); });
        Assert.Empty(Lines());
        Insert("Comment", "b");
        Insert("Comment", "a");
        Select(0);
        Ui.Run(() => ui.Copy1Click(ui));
        Select(1);
        Ui.Run(() => ui.Paste1Click(ui));
        Assert.Equal(new[] { "// a", "// a", "// b" }, Lines());
        Select(2);
        Ui.Run(() => ui.MoveUo2Click(ui));
        Assert.Equal(new[] { "// a", "// b", "// a" }, Lines());
        Select(0);
        Ui.Run(() => ui.Cut1Click(ui));
        Assert.Equal(new[] { "// b", "// a" }, Lines());
        Select(0);
        Ui.Run(() => ui.MoveDown2Click(ui));
        Assert.Equal(new[] { "// a", "// b" }, Lines());
        // The whole script cut and pasted back keeps its order, the last line current.
        Ui.Run(() => { ui.Script.SelectAll(); ui.Cut1Click(ui); ui.Paste1Click(ui); });
        Assert.Equal(new[] { "// a", "// b" }, Lines());
        Assert.Equal(1, Ui.Run(() => ui.Script.ItemIndex));
        Select(1);
        Ui.Run(() => ui.CommentOutIn2Click(ui));
        Assert.Equal("// // b", Lines()[1]);
        // ScriptComments marks the commented-out row with "C", and the row shows one more "//".
        Assert.Equal("C", Ui.Run(() => Unit.ScriptComments.get_Strings(1)));
    }

    [Fact]
    public void FindSelectsTheNextMatchingLineAndBreakpointsToggle()
    {
        Insert("Comment", "gamma");
        Insert("Comment", "beta");
        Insert("Comment", "alpha");
        Select(0);
        Ui.Run(() =>
        {
            // The search text is upper case while the row is "gamma", and without frMatchCase the
            // match ignores case. The lines inserted as gamma, beta, alpha read alpha, beta,
            // gamma, so the match is at index 2.
            ui.FindDialog.FindText = "GAMMA";
            ui.FindDialog.Options = Borland.Vcl.Dialogs.TFindOptions.frDown;
            ui.FindDialogFind(ui.FindDialog);
            Assert.Equal(2, ui.Script.ItemIndex);
            ui.AddBreakpoint1Click(ui);
            // AddBreakpoint1Click toggles the mark: first "B", then "" again.
            Assert.Equal("B", Unit.Breakpoints.get_Strings(2));
            ui.AddBreakpoint1Click(ui);
            Assert.Equal("", Unit.Breakpoints.get_Strings(2));
        });
    }

    [Fact]
    public void ProjectIsSavedOpenedAndReopenedAsItWas()
    {
        Insert("Comment", "kept");
        Insert("Set Variable", "X", "1");
        string project = Path.Combine(dir, "Setup.mpr");
        Ui.Run(() =>
        {
            // Row 1, the "// kept" comment, gets a breakpoint by hand so the test can check that
            // it survives saving and opening.
            Unit.Breakpoints.set_Strings(1, "B");
            Unit.ProjectStruct.Name = "Round Trip";
            Unit.CurrentProjectName = project;
            mUtils.Unit.PROJDIR = dir + "/";
            ui.SaveProject1Click(ui);
        });
        // The script is saved beside the project under the same name with the .mia extension.
        Assert.True(File.Exists(Path.Combine(dir, "Setup.mia")));
        string[] saved = Lines();
        Ui.Run(() => ui.CreateNewProject());
        Ui.AnswerMessage("Open", null, project);
        Ui.Run(() => ui.OpenProject1Click(ui));
        Assert.Equal(saved, Lines());
        Assert.Equal("Round Trip", Ui.Run(() => Unit.ProjectStruct.Name));
        Assert.Equal("B", Ui.Run(() => Unit.Breakpoints.get_Strings(1)));
        Ui.Run(() =>
        {
            ui.CreateNewProject();
            // Only this project is listed, because the constructor cleared MRUF, and clicking its
            // item reopens it.
            Assert.Equal(1, ui.Reopen.Count);
            ui.Reopen[0].Click();
        });
        Assert.Equal(saved, Lines());
    }

    /// <summary>
    /// With null, the saved script is kept, and the window caption then names the project.
    /// </summary>
    [Fact]
    public void ProjectNamedOnTheCommandLineOpensAtStart() => StartShows(null, "Setup Script IDE - Named");

    /// <summary>
    /// The replacement script holds a single action whose plug-in the started program does not
    /// have.
    /// </summary>
    [Fact]
    public void ProjectWithAnActionWhosePlugInIsNotInstalledStartsWithAMessage() =>
        StartShows(new[] { "Absent Plug", "$", "{A}", "$", "{A}", "x", "a.so\\b.so", "$", "", "$", "", "$" }, "Attempt to render unsupported command!");

    /// <summary>
    /// Saves the project Named (its script file then replaced by script, when given) and starts the
    /// program on it as its start command does; a window of it must show the text while it runs.
    /// </summary>
    void StartShows(string[] script, string text)
    {
        string project = Path.Combine(dir, "Named.mpr");
        Ui.Run(() => { Unit.CurrentProjectName = project; mUtils.Unit.PROJDIR = dir + "/"; ui.SaveProject1Click(ui); });
        if (script != null) File.WriteAllLines(Path.Combine(dir, "Named.mia"), script);
        // The program is started under mono with the Tui assembly and the project path as
        // arguments, and stderr is kept for the failure message.
        var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(Tui).Assembly.Location + "\" \"" + project + "\"") { UseShellExecute = false, RedirectStandardError = true };
        using (var program = System.Diagnostics.Process.Start(start))
        {
            // If the program is still running afterwards it is killed; if it has already exited,
            // an exception carrying its exit code and stderr is thrown instead.
            try
            {
                string windows = "";
                // There are up to 300 polls 200 ms apart, about 60 s in all, stopping early when
                // the text appears or the program exits.
                for (int i = 0; i < 300 && !program.HasExited && !windows.Contains(text); i++)
                {
                    System.Threading.Thread.Sleep(200);
                    // xwininfo -root -tree prints every window with its name, so the text can be
                    // found in any window's title.
                    var list = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
                    windows = list.StandardOutput.ReadToEnd();
                    list.WaitForExit();
                }
                Assert.Contains(text, windows);
            }
            finally { if (!program.HasExited) program.Kill(); else throw new Exception("exited " + program.ExitCode + program.StandardError.ReadToEnd()); }
        }
    }

    [Fact]
    public void ExitWithUnsavedChangesAsksFirstAndKeepsTheRecentProjects()
    {
        // settings.txt is saved because Exit1Click writes it, as the reload below shows.
        string asked = null, settings = mUtils.Unit.EXEDIR + "settings.txt", recent = Path.Combine(dir, "recent.mpr");
        byte[] saved = File.Exists(settings) ? File.ReadAllBytes(settings) : null;
        try
        {
            Insert("Comment", "unsaved");
            Ui.Run(() => ui.AddToMRUF(recent));
            Ui.AnswerMessage("No", t => asked = t);
            // Answering No to the save question lets the exit go ahead without saving, and
            // Application.Terminated becomes true.
            Ui.Run(() => ui.Exit1Click(ui));
            Assert.Contains("Save changes to current project?", asked);
            Assert.True(Ui.Run(() => Borland.Vcl.Forms.Unit.Application.Terminated));
            // The next start's File > Reopen lists the projects of this session.
            Ui.Run(() => { Unit.MRUF.Clear(); ui.LoadUISettings(); ui.RepaintMRUF(); });
            // Reopen captions number each entry with an accelerator: "&1 " followed by the full
            // path.
            Assert.Equal("&1 " + recent, Ui.Run(() => ui.Reopen.get_Items(0).Caption));
        }
        finally
        {
            // Terminated is reset so that the shared Application keeps working for later tests.
            Ui.Run(() => Borland.Vcl.Forms.Unit.Application.Terminated = false);
            if (saved != null) File.WriteAllBytes(settings, saved); else File.Delete(settings);
        }
    }
}
