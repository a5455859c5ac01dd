/*
 * Drives the main window through Ui.Run and Ui.When to check script actions inserted from the
 * Actions list. Each row of Kinds names an action kind, an optional step that answers its dialog,
 * the line the script should show, the global list that keeps its record, and that record as
 * '|'-joined fields. Each test calls Fresh first, since it replaces the shared ui and starts an
 * empty project. The answer step is then set up before the Insert or edit call that brings up the
 * dialog. Record reads stored fields back by the reference Insert returns, and Snapshot folds the
 * script and every global list into one string for the save and open round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Borland.Vcl.Buttons;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;
using Xunit;
using Q = qualara.Unit;

/// <summary>
/// Script actions inserted from the main window's Actions list through their dialogs, edited,
/// cancelled, and saved and opened with their records.
/// </summary>
public class ActionDialogTests
{
    /// <summary>
    /// Replaced by each Fresh call; every helper below reads this one window.
    /// </summary>
    static qualara.Tui ui;

    /// <summary>A new project whose dialog list holds one dialog, as adding a dialog leaves it.</summary>
    static void Fresh()
    {
        ui = Ui.Start();
        // Both names go in so a dialog exists for the Display Dialog row, which takes the first
        // entry of its dialog box and stores it as "welcome" in the record.
        Ui.Run(() => { ui.CreateNewProject(); Q.DialogFiles.Add("welcome.dfm"); Q.DialogFiles.Add("welcome.dfm.miaf"); });
    }

    /// <summary>
    /// Fill runs on the form, then the named button is clicked. The button is looked up by
    /// reflection as a field of T with that exact name, so BitBtn1 confirms and
    /// CancellingTheDialogAddsNothing passes BitBtn2 to dismiss.
    /// </summary>
    static void Answer<T>(T form, Action<T> fill, string button = "BitBtn1") where T : TCustomForm
    {
        Ui.When(form, f => { fill(f); ((TBitBtn)typeof(T).GetField(button).GetValue(f)).PerformClick(); });
    }

    /// <summary>Double-clicks the kind in the Actions list; returns the reference of the line it added.</summary>
    static string Insert(string kind)
    {
        return Ui.Run(() =>
        {
            // The count before the double-click tells a confirmed dialog from a cancelled one:
            // only a grown list counts as an added line.
            int before = ui.Script.Items.Count;
            // Selects the kind by its exact text; a kind missing from the list gives IndexOf's -1.
            ui.Actions.ItemIndex = ui.Actions.Items.IndexOf(kind);
            ui.ActionsDblClick(ui);
            // The reference is read at the Script's current ItemIndex, so the added line must be
            // the selected one after the double-click.
            return ui.Script.Items.Count > before ? Q.ScriptReferences.get_Strings(ui.Script.ItemIndex) : null;
        });
    }

    /// <summary>The fields stored after the line's reference, joined with '|'.</summary>
    static string Record(TStringList list, string guid, int count)
    {
        var fields = new List<string>();
        for (int i = 1; i <= count; i++) fields.Add(list.get_Strings(list.IndexOf(guid) + i));
        return string.Join("|", fields);
    }

    /// <summary>Fills a memo as typing does: under Mono a Return there leaves a bare line feed in the box.</summary>
    static void Typed(Borland.Vcl.StdCtrls.TMemo memo, string text) => System.Windows.Forms.Control.FromHandle(memo.Handle).Text = text;

    /// <summary>
    /// The row's order matches the theory's parameters. Form and list are passed as functions and
    /// read only when the row's action or assertions run, after Fresh has started the program, not
    /// when Kinds builds its rows.
    /// </summary>
    static object[] K<T>(string kind, Func<T> form, Action<T> fill, string line, Func<TStringList> list, string record) where T : TCustomForm
    {
        return new object[] { kind, (Action)(() => Answer(form(), fill)), line, list, record };
    }

    /// <summary>
    /// Kinds without a dialog: no answer step and no list, which the theory takes to mean that no
    /// global list gains a line.
    /// </summary>
    static object[] Plain(string kind, string line) => new object[] { kind, null, line, null, null };

    /// <summary>
    /// Records keep choices by index, not by shown text: the If row stores ItemIndex 2 as "2" while
    /// its line reads "Greater Than", and the Write Registry row's line shows HKCC for Root index
    /// 4. Fields can be empty, as between FALSE and 2.0.1 in Check File Version, and text typed
    /// over two lines is stored with $NEWLINE$ in place of the break.
    /// </summary>
    public static IEnumerable<object[]> Kinds() => new[]
    {
        K("Comment", () => mscrcomment.Unit.scrComment, f => f.Comment.Text = "checks", "// checks", () => Q.Comments, "checks"),
        K("Set Variable", () => mscrsetvariable.Unit.scrSetVariable, f => { f.Variable.Text = "TOTAL"; f.Value.Text = "5"; }, "SET VARIABLE TOTAL TO 5", () => Q.SetVariable, "TOTAL|5"),
        K("If", () => mscrif.Unit.scrIf, f => { f.Variable.Text = "TOTAL"; f.Comparison.ItemIndex = 2; f.CompareWith.Text = "3"; f.notCheck.Checked = true; },
            "IF VARIABLE TOTAL not Greater Than 3", () => Q.xIf, "TOTAL|2|3|TRUE"),
        K("Else If", () => mscrif.Unit.scrIf, f => { f.Variable.Text = "NAME"; f.Comparison.ItemIndex = 1; f.CompareWith.Text = "x"; },
            "ELSE IF VARIABLE NAME Contains x", () => Q.xIf, "NAME|1|x|FALSE"),
        Plain("Else", "ELSE"), Plain("End", "END"), Plain("Hide Dialog", "HIDE DIALOG"), Plain("Wizard Loop", "WIZARD LOOP"),
        Plain("Terminate Install", "TERMINATE INSTALLATION"), Plain("Reboot Computer", "REBOOT COMPUTER"),
        K("MessageBox", () => mscrmessagebox.Unit.scrMessageBox, f => { f.Title.Text = "Setup"; Typed(f.Message, "One\nTwo"); f.Icon.ItemIndex = 3; f.Buttons.ItemIndex = 4; f.Variable.Text = "ANSWER"; },
            "MESSAGEBOX: Setup, One$NEWLINE$Two", () => Q.xMessageBox, "Setup|One$NEWLINE$Two|3|4|ANSWER"),
        K("Display Dialog", () => mscrdisplaydialog.Unit.scrDisplayDialog, f => { f.Dialog.Text = f.Dialog.Items.get_Strings(0); f.Variable.Text = "WIZARD"; f.IfVariable.Text = "SHOWIT"; f.vFalse.Checked = true; },
            "DISPLAY DIALOG: welcome (if variable SHOWIT is FALSE)", () => Q.DisplayDialog, "welcome|WIZARD|TRUE|SHOWIT|FALSE|TRUE"),
        K("Define Component", () => mscrdefinecomponent.Unit.scrDefineComponent, f => { f.ComponentName.Text = "Docs"; f.Selection.Checked = false; Typed(f.Description, "Help\nSamples"); },
            "DEFINE COMPONENT: Docs", () => Q.DefComponent, "Docs|FALSE|Help$NEWLINE$Samples"),
        K("Set Component State", () => mscrsetcomponent.Unit.scrSetComponent, f => { f.ComponentName.Text = "Docs"; f.Selection.Checked = false; },
            "DESELECT COMPONENT: Docs", () => Q.SetComponent, "Docs|FALSE"),
        K("Get Component State", () => mscrgetcomponent.Unit.scrGetComponent, f => { f.ComponentName.Text = "Docs"; f.State.Text = "SELECTED"; },
            "GET COMPONENT Docs SELECTION into VARIABLE SELECTED", () => Q.GetComponent, "Docs|SELECTED"),
        K("Apply Changes", () => mapplychanges.Unit.scrApplyChanges, f => { f.Dialog.Text = "progress"; f.Variable.Text = "SUCCESS"; f.Uninstall.Checked = true; },
            "APPLY UNINSTALL (get result into variable SUCCESS )", () => Q.ApplyChanges, "progress|SUCCESS|FALSE|TRUE"),
        K("Create Folder", () => mscrcreatefolder.Unit.scrCreateFolder, f => f.Folder.Text = @"$TARGETDIR$\data", @"CREATE FOLDER $TARGETDIR$\data", () => Q.CreateFolder, @"$TARGETDIR$\data"),
        K("Convert Path", () => mscrconvertpath.Unit.scrConvertPath, f => { f.Variable.Text = "TARGETDIR"; f.LongPath.Checked = true; },
            "CONVERT TO LONG PATH: TARGETDIR ", () => Q.ConvertPath, "TARGETDIR|FALSE"),
        K("Get Folder Location", () => mscrgetfolderlocation.Unit.ScrGetFolderLocation, f => { f.Variable.Text = "SHORTCUTS"; f.Folder.ItemIndex = 14; },
            "GET COMMON FOLDER LOCATION Programs (Start Menu) into SHORTCUTS", () => Q.GetFolderLocation, "SHORTCUTS|14|TRUE"),
        K("Get System Settings", () => mscrgetsystemsettings.Unit.scrGetSystemSettings, f => { f.Variable.Text = "ISNT"; f.Capability.ItemIndex = 18; },
            "GET SYSTEM SETTING Windows NT family into ISNT", () => Q.GetSystemSettings, "ISNT|18"),
        // Choosing the version turns the second file's box off (WithFileClick); the version is typed only then.
        K("Check File Version", () => mscrcheckfileversion.Unit.scrCheckFileVersion, f => { f.Variable.Text = "NEWER"; f.File1.Text = "app.exe"; f.WithVersion.Checked = true; f.Text.Text = f.File2.Enabled ? "" : "2.0.1"; },
            "CHECK FILE VERSION app.exe into VARIABLE NEWER", () => Q.CheckVersion, "NEWER|app.exe|FALSE||2.0.1"),
        K("Edit INI File", () => mscreditinifile.Unit.scrEditIniFile, f => { f.FilePath.Text = "$WINDIR$"; f.FileName.Text = "app.ini"; f.Action.ItemIndex = 2; f.Section.Text = "Main"; f.Key.Text = "Path"; f.Value.Text = "$TARGETDIR$"; },
            @"EDIT INI FILE $WINDIR$\app.ini, [Main] Path=$TARGETDIR$", () => Q.EditIni, "$WINDIR$|app.ini|2|Main|Path|$TARGETDIR$"),
        K("Install Files", () => mscrinstallfiles.Unit.scrInstallFiles, f => { f.Source.Text = @"C:\build\*.*"; f.Recursive.Checked = true; f.Target.Text = "$TARGETDIR$"; f.Vital.Checked = true; f.Shared.Checked = true; f.Overwrite.Checked = true; },
            @"INSTALL FILES C:\build\*.* to $TARGETDIR$ (Shared, Never Overwrite)", () => Q.InstallFiles, @"C:\build\*.*|TRUE|$TARGETDIR$|FALSE|FALSE|FALSE|TRUE|FALSE|FALSE|TRUE|FALSE|TRUE"),
        K("Does File/Folder Exist", () => mscrfilefolderexist.Unit.scrFileFolderExist, f => { f.Variable.Text = "HASDATA"; f.Path.Text = "data"; f.CheckFolder.Checked = true; },
            "DOES FOLDER EXIST data (get result into variable HASDATA)", () => Q.DoesExist, "HASDATA|data|FALSE"),
        K("Run Program", () => mscrrunprogram.Unit.scrRunProgram, f => { f.RunProgram.Text = "setup.exe"; f.CommandLine.Text = "/quiet"; f.WaitFor.Checked = true; f.HideWindow.Checked = true; f.Variable.Text = "CODE"; },
            "RUN PROGRAM setup.exe /quiet (WAIT)", () => Q.RunProgram, "setup.exe|TRUE|/quiet|TRUE|CODE"),
        K("Create Shortcut", () => mscrcreateshortcut.Unit.scrCreateShortcut, f => { f.Target.Text = "app.exe"; f.Source.Text = "App"; f.Location.Text = "$DESKTOPDIR$"; f.Description.Text = "Starts it"; f.Params.Text = "-v"; f.Startup.Text = "$TARGETDIR$"; f.IconIndex.Text = "0"; f.WindowSize.ItemIndex = 2; },
            @"CREATE SHORTCUT $DESKTOPDIR$\App to app.exe", () => Q.Short, "app.exe|App|$DESKTOPDIR$|Starts it|-v|$TARGETDIR$||0|2"),
        K("Read Registry", () => mscrreadregistry.Unit.scrReadRegistry, f => { f.Variable.Text = "VER"; f.Root.ItemIndex = 1; f.Key.Text = @"Software\Test"; f.Value.Text = "Version"; },
            @"READ REGISTRY KEY HKCU\Software\Test\Version into VER", () => Q.ReadReg, @"VER|1|Software\Test|Version"),
        K("Write Registry", () => mscrwriteregistry.Unit.scrWriteRegistry, f => { f.Root.ItemIndex = 4; f.Key.Text = @"Software\Test"; f.Value.Text = "Count"; f.Data.Text = "3"; f.asInteger.Checked = true; },
            @"WRITE REGISTRY KEY HKCC\Software\Test\Count, 3", () => Q.WriteReg, @"0|4|Software\Test|Count|3|FALSE|TRUE"),
        K("Delete Files", () => mscrdeletefiles.Unit.scrDeleteFiles, f => { f.Folder.Text = "$TARGETDIR$"; f.Files.Text = "*.log"; f.Installing.Checked = false; f.Uninstalling.Checked = true; },
            @"DELETE FILES $TARGETDIR$\*.log", () => Q.DeleteFiles, "$TARGETDIR$|*.log|FALSE|TRUE"),
        K("Copy/Move Local Files", () => mscrlocalfiles.Unit.scrLocalFiles, f => { f.SourceFolder.Text = @"C:\src"; f.SourceFiles.Text = "*.txt"; f.TargetFolder.Text = @"C:\dst"; f.TargetFiles.Text = "*.bak"; f.MoveFiles.Checked = true; },
            @"MOVE LOCAL FILES C:\src\*.txt to C:\dst\*.bak", () => Q.LocalFiles, @"C:\src|*.txt|C:\dst|*.bak|FALSE|TRUE"),
        // The URL box opens only once a block name is typed (BlockNameChange).
        K("Web Media Block", () => mscrwebmediablock.Unit.scrWebMediaBlock, f => { f.BlockName.Text = "MSIRUN"; f.DownURL.Text = f.DownURL.Enabled ? "http://localhost/m.7zip" : ""; f.Skip.Checked = true; },
            "[DEFINE WEB MEDIA MSIRUN, EXCLUDE FROM BUILD]", () => Q.MediaBlock, "MSIRUN|http://localhost/m.7zip|TRUE"),
        K("Label", () => mscrlabel.Unit.scrLabel, f => f.eLabel.Text = "Main Install", "LABEL: Main Install", () => Q.eLabel, "Main Install"),
        K("GoTo Label", () => mscrgotolabel.Unit.scrGoToLabel, f => f.gLabel.Text = "Main Install", "GOTO LABEL: Main Install", () => Q.gLabel, "Main Install"),
        K("Mathematics", () => mscrmathematics.Unit.scrMathematics, f => { f.Operand1.Text = "$TOTAL$"; f.Operation.ItemIndex = 3; f.Operand2.Text = "2"; f.Variable.Text = "HALF"; },
            "HALF = $TOTAL$ / 2", () => Q.Maths, "$TOTAL$|2|3|HALF"),
        K("Read from Text File", () => mscrreadtext.Unit.scrReadText, f => { f.Text.Text = "list.txt"; f.Value.Text = "LINE"; f.Variable.Text = "DONE"; },
            "READ FROM TEXT FILE list.txt into VARIABLE LINE (get EOF into DONE)", () => Q.ReadText, "list.txt|LINE|DONE"),
        K("Write to Text File", () => mscrwritetext.Unit.scrWriteText, f => { f.Text.Text = "log.txt"; f.Value.Text = "started"; f.StartFile.Checked = true; },
            "WRITE INTO TEXT FILE log.txt from VALUE started (at start of file)", () => Q.WriteText, "log.txt|started|TRUE|FALSE"),
        K("Get INI File Settings", () => mscrgetinifile.Unit.scrGetINI, f => { f.Variable.Text = "PORT"; f.FileName.Text = "app.ini"; f.Section.Text = "Net"; f.Key.Text = "Port"; },
            "GET INI app.ini, [Net] Port VALUE into VARIABLE PORT", () => Q.GetINI, "PORT|app.ini|Net|Port"),
    };

    [Theory]
    [MemberData(nameof(Kinds))]
    public void InsertingAKindFromTheActionsListAddsItsRenderedLineAndRecord(string kind, Action answer, string line, Func<TStringList> list, string record)
    {
        Fresh();
        // Set up before the double-click in Insert, which brings up the dialog the step fills;
        // Plain rows have nothing to set up.
        answer?.Invoke();
        string guid = Insert(kind);
        Assert.NotNull(guid);
        // Appending the count checks two things in one assertion: the rendered text, and that it
        // is the only script line.
        Assert.Equal(line + "/1", Ui.Run(() => ui.Script.Items.get_Strings(0) + "/" + ui.Script.Items.Count));
        // The field count comes from the expected record itself: "NEWER|app.exe|FALSE||2.0.1"
        // splits into 5, the empty field included. Without a list, the summed line count of every
        // global list must stay 0.
        if (list != null) Assert.Equal(record, Ui.Run(() => Record(list(), guid, record.Split('|').Length)));
        else Assert.Equal(0, Ui.Run(() => { int n = 0; for (int i = 0; i < Q.GlobalLists.Count; i++) n += ((TStringList)Q.GlobalLists[i]).Count; return n; }));
    }
    [Fact]
    public void EditingALineReopensItsDialogWithTheStoredValuesAndOkChangesTheLine()
    {
        Fresh();
        // Defines the variable ANSWER first, so the MessageBox dialog has a variable to offer.
        Answer(mscrsetvariable.Unit.scrSetVariable, f => f.Variable.Text = "ANSWER");
        Insert("Set Variable");
        string offered = null, shown = null;
        Answer(mscrmessagebox.Unit.scrMessageBox, f =>
        {
            // The Variable box's items are read before filling, to check that just the variable
            // set earlier is offered.
            offered = f.Variable.Items.Text.Trim();
            // The message is set through the VCL memo with CRLF here, unlike the rows that use
            // Typed; the record keeps $NEWLINE$ either way.
            f.Title.Text = "Setup"; f.Message.Text = "One\r\nTwo"; f.Icon.ItemIndex = 3; f.Buttons.ItemIndex = 4; f.Variable.ItemIndex = 0;
        });
        string guid = Insert("MessageBox");
        Assert.Equal("ANSWER", offered);
        // Set up for the edit: shown captures what the reopened dialog loaded before Title and
        // Buttons change, and a Lines.Count of 2 shows the stored $NEWLINE$ came back as two
        // lines.
        Answer(mscrmessagebox.Unit.scrMessageBox, f =>
        {
            shown = f.Title.Text + "|" + f.Message.Lines.Count + "|" + f.Icon.ItemIndex + "|" + f.Buttons.ItemIndex + "|" + f.Variable.Text;
            f.Title.Text = "Setup Error";
            f.Buttons.ItemIndex = 1;
        });
        Ui.Run(() => { ui.Script.ItemIndex = 0; ui.Script.SetFocus(); });
        Ui.Run(() => ui.EditAction1Click(ui));
        Assert.Equal("Setup|2|3|4|ANSWER", shown);
        Assert.Equal("MESSAGEBOX: Setup Error, One$NEWLINE$Two", Ui.Run(() => ui.Script.Items.get_Strings(0)));
        // The same reference still finds the record, so the edit rewrites its fields in place:
        // Buttons goes from 4 to 1 and the variable stays ANSWER.
        Assert.Equal("Setup Error|One$NEWLINE$Two|3|1|ANSWER", Ui.Run(() => Record(Q.xMessageBox, guid, 5)));
    }

    [Fact]
    public void CancellingTheDialogAddsNothing()
    {
        Fresh();
        // BitBtn2 closes the dialog after text is typed, so Insert sees no new line and returns
        // null.
        Answer(mscrcomment.Unit.scrComment, f => f.Comment.Text = "dropped", "BitBtn2");
        Assert.Null(Insert("Comment"));
        // Summing the three counts checks the script, its type list and the comment list at once;
        // any stray entry makes the sum nonzero.
        Assert.Equal(0, Ui.Run(() => ui.Script.Items.Count + Q.ScriptTypes.Count + Q.Comments.Count));
    }

    static string Snapshot()
    {
        var s = ui.Script.Items.Text;
        // Each list's text follows a "$\n" marker, so lines moved from one list into the next
        // still change the string.
        for (int i = 0; i < Q.GlobalLists.Count; i++) s += "$\n" + ((TStringList)Q.GlobalLists[i]).Text;
        return s;
    }

    [Fact]
    public void EveryKindsRecordSurvivesSaveAndOpen()
    {
        Fresh();
        // All kinds go into one project, so a single save holds every record kind together; each
        // answer step is set up just before its own insert.
        foreach (var k in Kinds())
        {
            ((Action)k[1])?.Invoke();
            Assert.NotNull(Insert((string)k[0]));
        }
        // A new folder under the temp path keeps each run apart, and the finally block removes it
        // even when an assertion fails.
        string dir = Path.Combine(Path.GetTempPath(), "actions" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            string saved = Ui.Run(() =>
            {
                // The project's name and folder are set before saving, and SaveExistingProject
                // must report success before the snapshot is taken.
                Q.CurrentProjectName = Path.Combine(dir, "p.mpr");
                mUtils.Unit.PROJDIR = mUtils.Unit.AssertDir(dir);
                Assert.True(ui.SaveExistingProject(mUtils.Unit.PROJDIR));
                return Snapshot();
            });
            // A new project is started before loading, so the snapshot compared after LoadProject
            // is read back from the saved p.mpr rather than left over from the save.
            Ui.Run(() => ui.CreateNewProject());
            Assert.Equal(saved, Ui.Run(() => { ui.LoadProject(Path.Combine(dir, "p.mpr")); return Snapshot(); }));
        }
        finally { Directory.Delete(dir, true); }
    }
}
