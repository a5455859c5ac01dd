/*
 * Builds small scripts from one-line descriptions, opens each as a project in the main window, and
 * runs it. The checks cover the variables the run left behind and the files, registry keys and
 * windows it produced. Scripts writes the script through the wizard's generator together with a
 * matching project file, answers the script's own dialogs by polling for modal forms, and reads
 * variables from the executor's name/value list. Each test creates its own temporary folder and
 * removes it, along with any registry key it wrote, in a finally. Uninstall reopens a project with
 * the same product code, so a second run removes what the first one installed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;
using SWF = System.Windows.Forms;

/// <summary>
/// Small projects for the script tests: a script made with the project wizard's generator
/// (one "Kind:fields" text a line, "//" in front for a commented line) and a project file, written
/// into a temporary folder and opened in the main window.
/// </summary>
static class Scripts
{
    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "scripttest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Runs on the UI thread: the generator is initialised, fed one command per line, and writes
    /// scripttest.mia; the project file is then written and loaded.
    /// </summary>
    public static void Open(string folder, string code, string[] dialogs, params string[] lines)
    {
        Ui.Start();
        Ui.Run(() =>
        {
            mautomate.Unit.InitializeScript();
            foreach (string l in lines)
            {
                // All leading slashes are stripped, so a commented line is emitted like any other.
                // The text before the first ':' is the action and the rest are its fields, so
                // "Label:\"Again\"" gives Label and "\"Again\""; a line without ':' such as "End"
                // gets empty fields.
                string s = l.TrimStart('/');
                int p = s.IndexOf(':');
                mautomate.Unit.EmitAddCommand(p < 0 ? s : s.Substring(0, p), p < 0 ? "" : s.Substring(p + 1));
            }
            mautomate.Unit.FinalizeScript(Path.Combine(folder, "scripttest.mia"));
            // A braced upper-case GUID fills the fixed fields; a given code replaces only the
            // first of them, so Uninstall can reuse an install's product code.
            string guid = Guid.NewGuid().ToString("B").ToUpperInvariant();
            var mpr = new List<string> { "scripttest.mia" };
            // Each dialog adds its layout file and its .miaf file; a null dialogs argument adds
            // none.
            foreach (string d in dialogs ?? new string[0]) mpr.AddRange(new[] { d + ".dfm", d + ".dfm.miaf" });
            // Two "$" markers, then one empty line per script line: the block NewProjectTests
            // measures between the second and third "$".
            mpr.AddRange(new[] { "$", "$" });
            mpr.AddRange(lines.Select(l => ""));
            // These are fixed project fields in the order LoadProject reads them; "Test Title" is
            // what $TITLE$ becomes in the dialog captions.
            mpr.AddRange(new[] { "$", "$", "0", "Default", "TRUE", "", "Test Maker", "Test Product", code ?? guid, guid, "1.0.0", "English",
                "Test Title", "", "", "", guid, "", "", "", "", "", "FALSE", "", "FALSE" });
            File.WriteAllLines(Path.Combine(folder, "scripttest.mpr"), mpr);
            qualara.Unit.ui.LoadProject(Path.Combine(folder, "scripttest.mpr"));
            // After loading, each line written with "//" is marked "C" in ScriptComments by its
            // index.
            for (int i = 0; i < lines.Length; i++)
                if (lines[i].StartsWith("//")) qualara.Unit.ScriptComments.set_Strings(i, "C");
        });
    }

    /// <summary>Runs the open script through Run > Run Without Debugging.</summary>
    public static void Run() => Ui.Run(() => qualara.Unit.ui.RunwithoutDebugging1Click(qualara.Unit.ui));

    /// <summary>
    /// Variables is a flat list of name and value pairs; for example, [N, 3, R, three] gives
    /// Var("R") = "three". A name that was never set gives null.
    /// </summary>
    public static string Var(string name)
    {
        var v = mscriptexec.Unit.Variables;
        for (int i = 0; i + 1 < v.Count; i += 2) if (v.get_Strings(i) == name) return v.get_Strings(i + 1);
        return null;
    }

    /// <summary>
    /// Answers the dialogs the script shows from the project's layouts, one step each, in turn:
    /// a step gets the dialog's window, fills it and clicks one of its buttons.
    /// </summary>
    public static void AnswerDialogs(params Action<SWF.Form>[] steps)
    {
        // next and last are shared across ticks: last keeps a window that is still open from being
        // answered twice.
        int next = 0;
        SWF.Form last = null;
        Ui.Run(() =>
        {
            // Polls every 30 ms for a visible modal form backed by a VCL TForm; each new one gets
            // the next step.
            var timer = new SWF.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (SWF.Form f in SWF.Application.OpenForms)
                    if (f != last && f.Modal && f.Visible && f.Tag?.GetType() == typeof(Borland.Vcl.Forms.TForm))
                    {
                        last = f;
                        steps[next++](f);
                        // The timer stops once every step has run; if fewer dialogs appear, it
                        // keeps polling.
                        if (next == steps.Length) timer.Stop();
                        return;
                    }
            };
            timer.Start();
        });
    }

    /// <summary>
    /// Only direct children are searched, by VCL component Name; a check box is ticked only for
    /// "TRUE", and any other control gets the text.
    /// </summary>
    public static void Type(SWF.Control c, string name, string text)
    {
        foreach (SWF.Control child in c.Controls)
            if (child.Tag is Borland.Vcl.Classes.TComponent t && t.Name == name)
                if (child is SWF.CheckBox box) box.Checked = text == "TRUE"; else child.Text = text;
    }
}

public class RunTests
{
    /// <summary>
    /// A layout in form-file text: the caption shows $PAGE$ and $TITLE$, so each answered caption
    /// tells which page was displayed.
    /// </summary>
    const string Dialog = @"object Page: TForm
  Caption = '$PAGE$ of $TITLE$'
  ClientWidth = 300
  ClientHeight = 80
  object NAME: TEdit
    Left = 8
    Top = 8
    Width = 200
  end
  object AGREE: TCheckBox
    Left = 210
    Top = 8
  end
  object Back: TButton
    Left = 8
    Top = 40
    Caption = '< Back'
  end
  object Next: TButton
    Left = 100
    Top = 40
    Caption = 'Next >'
  end
end";

    [Fact]
    public void FlowStepsChooseTheLinesThatRun()
    {
        string dir = Scripts.NewFolder();
        try
        {
            File.WriteAllText(Path.Combine(dir, "page.dfm"), Dialog);
            // In run order: a counting loop through Label and GoTo, an If/Else If/Else chain, a
            // commented line, a message box, a reboot request, a two-page wizard loop, a dialog
            // that does not wait and is then hidden, and Terminate Install before a last Set
            // Variable.
            Scripts.Open(dir, null, new[] { "page" },
                "Set Variable:\"N\",\"0\"", "Label:\"Again\"", "Mathematics:\"$N$\",\"1\",\"0\",\"N\"",
                "If:\"N\",\"2\",\"2\",\"TRUE\"", "GoTo Label:\"Again\"", "End",
                "If:\"N\",\"0\",\"1\",\"FALSE\"", "Set Variable:\"R\",\"one\"", "Else If:\"N\",\"0\",\"3\",\"FALSE\"", "Set Variable:\"R\",\"three\"",
                "Else", "Set Variable:\"R\",\"other\"", "End", "//Set Variable:\"R\",\"commented\"",
                "MessageBox:\"Question\",\"Go on?\",\"1\",\"4\",\"ANSWER\"", "Reboot Computer",
                "Wizard Loop", "Set Variable:\"PAGE\",\"first\"", "Display Dialog:\"page\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"",
                "Set Variable:\"PAGE\",\"second\"", "Display Dialog:\"page\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"", "End",
                "Display Dialog:\"page\",\"SHOWN\",\"FALSE\",\"ANSWER\",\"FALSE\",\"TRUE\"", "Hide Dialog",
                "Terminate Install", "Set Variable:\"AFTER\",\"yes\"");
            var captions = new List<string>();
            // Message boxes raised by the run are answered No; ANSWER records that answer as "NO".
            Ui.AnswerMessage("No");
            // Four steps for four modal showings: Next, Back, then fill NAME and AGREE and press
            // Next, then Next on the last page.
            Scripts.AnswerDialogs(
                f => { captions.Add(f.Text); Ui.Click(f, "Next >"); },
                f => { captions.Add(f.Text); Ui.Click(f, "< Back"); },
                f => { captions.Add(f.Text); Scripts.Type(f, "NAME", "typed"); Scripts.Type(f, "AGREE", "TRUE"); Ui.Click(f, "Next >"); },
                f => { captions.Add(f.Text); Ui.Click(f, "Next >"); });
            Scripts.Run();
            // The loop stopped with N at 3; the chain took the Else If branch, and the commented
            // line did not overwrite R.
            Assert.Equal("3", Scripts.Var("N"));
            Assert.Equal("three", Scripts.Var("R"));
            Assert.Equal("NO", Scripts.Var("ANSWER"));
            // Back returns to the loop's first dialog; the page variable keeps its last value.
            Assert.Equal(new[] { "first of Test Title", "second of Test Title", "second of Test Title", "second of Test Title" }, captions);
            // The loop's last button sets WIZARD.
            Assert.Equal("NEXT", Scripts.Var("WIZARD"));
            Assert.Equal(new[] { "typed", "TRUE" }, new[] { Scripts.Var("NAME"), Scripts.Var("AGREE") });
            // The dialog that is not modal was shown (no answer yet) and hidden again.
            Assert.Null(Scripts.Var("SHOWN"));
            // The hidden dialog is no longer visible.
            Assert.DoesNotContain(SWF.Application.OpenForms.Cast<SWF.Form>(), f => f.Visible && f.Text.StartsWith("second"));
            // Terminate Install ended the run before AFTER was set.
            Assert.Null(Scripts.Var("AFTER"));
        }
        finally { Directory.Delete(dir, true); }
    }

    [Fact]
    public void VariablesTakeValuesAndFactsOfThisMachine()
    {
        // The program's own executable is the file whose version is checked below.
        string dir = Scripts.NewFolder(), exe = mUtils.Unit.EXEDIR + "qualara.exe";
        try
        {
            // Numeric arguments pick folders and settings; the assertions below give what each
            // pick yields on this machine.
            Scripts.Open(dir, null, null,
                "Set Variable:\"BASE\",\"value\"", "Set Variable:\"FULL\",\"$BASE$ and $UNKNOWN$ cost $5\"",
                "Get Folder Location:\"TEMPDIR\",\"22\",\"FALSE\"", "Get Folder Location:\"DOCS\",\"2\",\"TRUE\"", "Get Folder Location:\"PROGRAMS\",\"14\",\"FALSE\"",
                "Get System Settings:\"CPUS\",\"27\"", "Get System Settings:\"HOST\",\"29\"", "Get System Settings:\"NT351\",\"17\"", "Get System Settings:\"MEM16\",\"1\"",
                "Set Variable:\"P\",\"$TEMPDIR$\"", "Convert Path:\"P\",\"TRUE\"",
                "Define Component:\"Main\",\"TRUE\",\"Main files\"", "Define Component:\"Extra\",\"TRUE\",\"Extras\"", "Set Component State:\"Extra\",\"FALSE\"",
                "Get Component State:\"Main\",\"MAIN\"", "Get Component State:\"Extra\",\"EXTRA\"",
                "Check File Version:\"NEWER\",\"" + exe + "\",\"FALSE\",\"\",\"0.5\"", "Check File Version:\"OLDER\",\"" + exe + "\",\"FALSE\",\"\",\"2.0\"",
                "Does File/Folder Exist:\"HASDIR\",\"$TEMPDIR$\",\"FALSE\"", "Does File/Folder Exist:\"HASFILE\",\"" + dir + "\\missing.txt\",\"TRUE\"");
            Scripts.Run();
            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // Known variables are replaced; an unknown name and a lone "$" stay as written.
            Assert.Equal("value and $UNKNOWN$ cost $5", Scripts.Var("FULL"));
            // TEMPDIR comes without a trailing slash.
            Assert.Equal(Path.GetTempPath().TrimEnd('/'), Scripts.Var("TEMPDIR"));
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Scripts.Var("DOCS"));
            Assert.Equal(Path.Combine(home, "Start Menu/Programs"), Scripts.Var("PROGRAMS"));
            Assert.Equal(Environment.ProcessorCount.ToString(), Scripts.Var("CPUS"));
            Assert.Equal(Environment.MachineName, Scripts.Var("HOST"));
            Assert.Equal(new[] { "FALSE", "TRUE" }, new[] { Scripts.Var("NT351"), Scripts.Var("MEM16") });
            // Convert Path leaves this temporary path unchanged.
            Assert.Equal(Scripts.Var("TEMPDIR"), Scripts.Var("P"));
            // Main keeps its defined state, while Extra is switched off.
            Assert.Equal(new[] { "TRUE", "FALSE" }, new[] { Scripts.Var("MAIN"), Scripts.Var("EXTRA") });
            // Checked against 0.5 the result is TRUE, against 2.0 it is FALSE.
            Assert.Equal(new[] { "TRUE", "FALSE" }, new[] { Scripts.Var("NEWER"), Scripts.Var("OLDER") });
            Assert.Equal(new[] { "TRUE", "FALSE" }, new[] { Scripts.Var("HASDIR"), Scripts.Var("HASFILE") });
        }
        finally { Directory.Delete(dir, true); }
    }

    /// <summary>
    /// Reopens dir with the given product code and a single Apply Changes with different flags; the
    /// test expects MAINTENANCE "TRUE" and removal after the next Run.
    /// </summary>
    static void Uninstall(string dir, string code) => Scripts.Open(dir, code, null, "Apply Changes:\"\",\"RESULT\",\"FALSE\",\"TRUE\"");

    [Fact]
    public void FilesAreInstalledAtApplyChangesAndRemovedByUninstall()
    {
        // Paths inside the script use backslashes, while the checks read the same files with
        // forward slashes.
        string dir = Scripts.NewFolder(), code = Guid.NewGuid().ToString("B").ToUpperInvariant(), d = dir + "\\";
        try
        {
            Directory.CreateDirectory(dir + "/src/sub");
            Directory.CreateDirectory(dir + "/old");
            File.WriteAllText(dir + "/src/a.txt", "a");
            File.WriteAllText(dir + "/src/sub/b.txt", "b");
            File.WriteAllText(dir + "/old/x.tmp", "x");
            // Install Files, Create Folder, the shortcut and both Delete Files lines come before
            // Apply Changes; BEFORE checks the target ahead of it, and both copies follow it.
            Scripts.Open(dir, code, null, "Set Variable:\"TARGET\",\"" + d + "app\"",
                "Install Files:\"" + d + "src\\*.*\",\"TRUE\",\"$TARGET$\",\"TRUE\",\"FALSE\",\"FALSE\",\"FALSE\",\"FALSE\",\"FALSE\",\"FALSE\",\"FALSE\",\"FALSE\"",
                "Create Folder:\"$TARGET$\\data\"", "Create Shortcut:\"$TARGET$\\a.txt\",\"Read Me\",\"" + d + "menu\",\"Opens the file\",\"-v\",\"$TARGET$\",\"\",\"\",\"0\"",
                "Delete Files:\"" + d + "old\",\"*.tmp\",\"TRUE\",\"FALSE\"", "Delete Files:\"$TARGET$\",\"log.txt\",\"FALSE\",\"TRUE\"",
                "Does File/Folder Exist:\"BEFORE\",\"$TARGET$\",\"FALSE\"", "Apply Changes:\"progress\",\"RESULT\",\"TRUE\",\"FALSE\"",
                "Copy/Move Local Files:\"" + d + "src\",\"*.txt\",\"" + d + "copy\",\"\",\"TRUE\",\"FALSE\"",
                "Copy/Move Local Files:\"" + d + "src\",\"a.txt\",\"" + d + "moved\",\"renamed.txt\",\"FALSE\",\"TRUE\"");
            Scripts.Run();
            // The target did not exist before Apply Changes, which then reports COMPLETE.
            Assert.Equal(new[] { "FALSE", "COMPLETE" }, new[] { Scripts.Var("BEFORE"), Scripts.Var("RESULT") });
            Assert.Equal("b", File.ReadAllText(dir + "/app/sub/b.txt"));
            // The installed a.txt is read-only after the install.
            Assert.True((File.GetAttributes(dir + "/app/a.txt") & FileAttributes.ReadOnly) != 0);
            Assert.True(Directory.Exists(dir + "/app/data"));
            // The shortcut is a .desktop file whose Exec line quotes the target and appends the
            // arguments.
            Assert.Contains("Exec=\"" + dir + "/app/a.txt\" -v\n", File.ReadAllText(dir + "/menu/Read Me.desktop"));
            Assert.False(File.Exists(dir + "/old/x.tmp"));
            Assert.True(File.Exists(dir + "/copy/a.txt") && File.Exists(dir + "/moved/renamed.txt") && !File.Exists(dir + "/src/a.txt"));

            // A file written after install, named by the log.txt Delete Files line, must not stop
            // the app folder from being removed.
            File.WriteAllText(dir + "/app/log.txt", "written by the program");
            Uninstall(dir, code);
            Scripts.Run();
            Assert.Equal(new[] { "TRUE", "COMPLETE" }, new[] { Scripts.Var("MAINTENANCE"), Scripts.Var("RESULT") });
            // Uninstall removes both the install folder and the shortcut's folder.
            Assert.False(Directory.Exists(dir + "/app") || Directory.Exists(dir + "/menu"));
        }
        finally
        {
            Directory.Delete(dir, true);
            // The uninstall entry keyed by the product code is deleted as well; false means no
            // error if it is already gone.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + code, false);
        }
    }

    [Fact]
    public void RegistryAndIniEntriesAreWrittenAtApplyChangesAndRemovedByUninstall()
    {
        string dir = Scripts.NewFolder(), code = Guid.NewGuid().ToString("B").ToUpperInvariant();
        // A unique key per run, so earlier runs leave nothing that could match.
        string key = "Software\\ScriptTest-" + Guid.NewGuid().ToString("N"), ini = dir + "\\ini\\app.ini";
        // write still needs name, data and two flags appended; read takes the variable and the
        // value name.
        string write = "Write Registry:\"0\",\"1\",\"" + key + "\\Sub\",";
        string read = "Read Registry:\"{0}\",\"1\",\"" + key + "\\Sub\",\"{1}\"";
        try
        {
            Scripts.Open(dir, code, null, "Set Variable:\"VALUE\",\"hello\"",
                write + "\"Name\",\"$VALUE$\",\"TRUE\",\"FALSE\"", write + "\"Count\",\"42\",\"FALSE\",\"TRUE\"",
                "Edit INI File:\"" + dir + "\\ini\",\"app.ini\",\"0\",\"Main\",\"Key\",\"$VALUE$\"",
                string.Format(read, "BEFORE", "Name"), "Apply Changes:\"progress\",\"RESULT\",\"TRUE\",\"FALSE\"",
                string.Format(read, "NAME", "Name"), string.Format(read, "COUNT", "Count"),
                "Get INI File Settings:\"KEY\",\"" + ini + "\",\"Main\",\"Key\"");
            Scripts.Run();
            // BEFORE is empty because the registry write takes effect only at Apply Changes.
            Assert.Equal(new[] { "", "hello", "42", "hello" }, new[] { "BEFORE", "NAME", "COUNT", "KEY" }.Select(Scripts.Var));
            using (var k = Registry.CurrentUser.OpenSubKey(key + "\\Sub"))
                Assert.Equal(RegistryValueKind.DWord, k.GetValueKind("Count"));
            // The INI file holds only the section and the key, in this order.
            Assert.Equal(new[] { "[Main]", "Key=hello" }, File.ReadAllLines(dir + "/ini/app.ini"));

            Uninstall(dir, code);
            Scripts.Run();
            // Uninstall removes the whole test key and the INI folder.
            Assert.Null(Registry.CurrentUser.OpenSubKey(key));
            Assert.False(Directory.Exists(dir + "/ini"));
        }
        finally
        {
            Directory.Delete(dir, true);
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
            Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + code, false);
        }
    }

    [Fact]
    public void TextFilesAreWrittenAndReadLineByLine()
    {
        string dir = Scripts.NewFolder(), file = dir + "\\notes\\t.txt";
        try
        {
            // Two appends, then a write with its first flag TRUE that puts "first" before them;
            // the loop then reads until EOF is set.
            Scripts.Open(dir, null, null,
                "Write to Text File:\"" + file + "\",\"second\",\"FALSE\",\"TRUE\"", "Write to Text File:\"" + file + "\",\"third\",\"FALSE\",\"TRUE\"",
                "Write to Text File:\"" + file + "\",\"first\",\"TRUE\",\"FALSE\"", "Set Variable:\"ALL\",\"\"", "Label:\"Next\"",
                "Read from Text File:\"" + file + "\",\"LINE\",\"EOF\"", "Set Variable:\"ALL\",\"$ALL$$LINE$;\"",
                "If:\"EOF\",\"0\",\"FALSE\",\"FALSE\"", "GoTo Label:\"Next\"", "End");
            Scripts.Run();
            Assert.Equal(new[] { "first", "second", "third" }, File.ReadAllLines(dir + "/notes/t.txt"));
            // Each read appends its line and ';', so three lines give "first;second;third;".
            Assert.Equal("first;second;third;", Scripts.Var("ALL"));
        }
        finally { Directory.Delete(dir, true); }
    }

    [Fact]
    public void AFailingActionIsReportedAndEndsTheRun()
    {
        string dir = Scripts.NewFolder();
        var ui = Ui.Start();
        try
        {
            // An empty file name makes the first action fail.
            Scripts.Open(dir, null, null, "Write to Text File:\"\",\"oops\",\"FALSE\",\"TRUE\"", "Set Variable:\"B\",\"after\"");
            // The failure surfaces as an exception from the event handler, passed back through
            // Ui.Run.
            var reported = Assert.Throws<Exception>(() => Ui.Run(() => ui.Run2Click(ui)));
            Assert.StartsWith("An event handler failed", reported.Message);
            // The run has ended, and the line after the failure never ran.
            Assert.False(Ui.Run(() => qualara.Unit.Running));
            Assert.Null(Scripts.Var("B"));
        }
        finally { Directory.Delete(dir, true); }
    }

    [Fact]
    public void ProgramsPlugInsAndWebMediaRun()
    {
        // media is the temporary folder that the web media blocks are checked in.
        string dir = Scripts.NewFolder(), media = Path.Combine(Path.GetTempPath(), "scripttest");
        var ui = Ui.Start();
        var listener = new System.Net.HttpListener();
        // Binding to port 0 gets a free port from the system; it is released again for
        // HttpListener.
        var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        free.Start();
        string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        try
        {
            File.WriteAllText(dir + "/inside.txt", "from the block");
            // Offline content of the uncompressed build, beside its package.
            Directory.CreateDirectory(dir + "/Release/Uncompressed/data/offline/sub");
            File.WriteAllText(dir + "/Release/Uncompressed/data/offline/sub/off.txt", "offline");
            // 7zz packs inside.txt into block.7zip in dir; these bytes are what the listener
            // serves.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("7zz", "a -bso0 block.7zip inside.txt") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
            byte[] archive = File.ReadAllBytes(dir + "/block.7zip");
            // The first request fails, so the download is tried again from the retry dialog.
            int requests = 0;
            listener.Prefixes.Add(url);
            listener.Start();
            // A background server answers the first request with 404 and every later request with
            // the archive; once Close makes IsListening false, the loop ends, and errors from
            // GetContext are swallowed.
            new System.Threading.Thread(() =>
            {
                while (listener.IsListening)
                    try
                    {
                        var c = listener.GetContext();
                        if (requests++ == 0) c.Response.StatusCode = 404;
                        else c.Response.OutputStream.Write(archive, 0, archive.Length);
                        c.Response.Close();
                    }
                    catch (Exception) { }
            }) { IsBackground = true }.Start();
            // A plug-in action as the plug-ins list would register it.
            Ui.Run(() =>
            {
                // The four plug-in lists are parallel, indexed alike; the finally removes the same
                // index from each.
                mplugins.Unit.PlugDLL.Add(mUtils.Unit.EXEDIR + "libplugin.so");
                mscriptexec.Unit.PlugAct.Add("Script Test Check");
                mplugins.Unit.PlugScript.Add("SCRIPT TEST CHECK");
                mplugins.Unit.PlugExec.Add("libplugin.so");
                ui.Actions.Items.Add("Script Test Check");
            });
            // sh writes out.txt and exits with 3, which is captured in CODE; the plug-in action
            // runs with TRUE and then FALSE; the named block is downloaded, and the empty block
            // yields the OFFLINE content.
            Scripts.Open(dir, null, null, "Set Variable:\"SET\",\"yes\"",
                "Run Program:\"/bin/sh\",\"TRUE\",\"-c \"\"echo ran > '" + dir + "/out.txt'; exit 3\"\"\",\"TRUE\",\"CODE\"",
                "Script Test Check:\"TRUE,SET\",\"libplugin.so\\libplugin.so\"", "Script Test Check:\"FALSE,UNSET\",\"libplugin.so\\libplugin.so\"",
                "Web Media Block:\"BLOCK\",\"" + url + "block.7zip\",\"FALSE\"", "Web Media Block:\"\",\"\",\"FALSE\"");
            bool retried = false;
            // The retry dialog follows the 404, and BitBtn1 tries the download again.
            Ui.When(uRetryDownload.Unit.miaProxy, f => { retried = true; f.BitBtn1.PerformClick(); });
            Scripts.Run();
            Assert.Equal("3", Scripts.Var("CODE"));
            Assert.Equal("ran", File.ReadAllText(dir + "/out.txt").Trim());
            Assert.Equal(new[] { "TRUE", "FALSE" }, new[] { Scripts.Var("SET"), Scripts.Var("UNSET") });
            Assert.True(retried);
            Assert.Equal("from the block", File.ReadAllText(media + "/BLOCK/inside.txt"));
            Assert.Equal("offline", File.ReadAllText(media + "/OFFLINE/sub/off.txt"));
        }
        finally
        {
            listener.Close();
            Ui.Run(() =>
            {
                int i = mscriptexec.Unit.PlugAct.IndexOf("Script Test Check");
                // The index comes from PlugAct and is applied to all four lists.
                foreach (var l in new[] { mplugins.Unit.PlugDLL, mscriptexec.Unit.PlugAct, mplugins.Unit.PlugScript, mplugins.Unit.PlugExec }) l.Delete(i);
                ui.Actions.Items.Delete(ui.Actions.Items.IndexOf("Script Test Check"));
            });
            Directory.Delete(dir, true);
            if (Directory.Exists(media)) Directory.Delete(media, true);
        }
    }

    [Fact]
    public void BreakpointStopsTheRunStepAdvancesRunGoesOnAndResetEndsIt()
    {
        string dir = Scripts.NewFolder();
        var ui = Ui.Start();
        try
        {
            Scripts.Open(dir, null, null, "Set Variable:\"A\",\"1\"", "Set Variable:\"A\",\"2\"", "Set Variable:\"A\",\"3\"",
                "Set Variable:\"A\",\"4\"", "Set Variable:\"B\",\"done\"");
            var seen = new List<string>();
            Ui.Run(() =>
            {
                foreach (int line in new[] { 1, 3 })
                {
                    ui.Script.ClearSelection();
                    ui.Script[line] = true;
                    ui.AddBreakpoint1Click(ui);
                }
                qualara.Unit.VarWatches.Add("A");
                // Presses Step at the breakpoint, Run at the stepped line and Reset at the next
                // breakpoint, noting the line shown and the watch's value each time.
                var timer = new SWF.Timer { Interval = 30 };
                Action[] presses = { () => ui.Step1Click(ui), () => ui.Run2Click(ui), () => ui.Reset1Click(ui) };
                int[] stops = { 1, 2, 3 };
                timer.Tick += (s, e) =>
                {
                    if (!qualara.Unit.Running || ui.Script.ItemIndex != stops[seen.Count]) return;
                    seen.Add(ui.Script.ItemIndex + ":" + mwatches.Unit.Watches.Value.Items[0].Caption);
                    presses[seen.Count - 1]();
                    if (seen.Count == 3) timer.Stop();
                };
                timer.Start();
            });
            // The timer drives the pauses while this run is under way.
            Ui.Run(() => ui.Run2Click(ui));
            Assert.Equal(new[] { "1:1", "2:2", "3:3" }, seen);
            Assert.False(Ui.Run(() => qualara.Unit.Running));
            Assert.Null(Scripts.Var("B"));
            Assert.Equal("3", Scripts.Var("A"));
        }
        finally
        {
            // The watch list is cleared, so later tests do not see this watch.
            Ui.Run(() => qualara.Unit.VarWatches.Clear());
            Directory.Delete(dir, true);
        }
    }
}
