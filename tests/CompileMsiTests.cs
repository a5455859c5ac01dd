/*
 * Compiles setup scripts into Windows Installer databases and reads the results back with the
 * msiinfo tool. WriteScript produces a script through mautomate's InitializeScript, EmitAddCommand
 * and FinalizeScript, with Q quoting each action's fields. Compile runs Project > Compile and
 * returns the path where the database should be. The first test checks staged files, tables,
 * properties and summary information, then edits the database; the second compiles an unsaved Web
 * project under EXEDIR; the third sets the shared Cancelled flag and calls CompileMSI directly.
 * Each test loads a new project and deletes its folders in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using Borland.Vcl.Classes;
using Xunit;

public class CompileMsiTests
{
    static string Msiinfo(params string[] args)
    {
        // Each argument is wrapped in single quotes with its backslashes turned into slashes, and
        // the results are joined with spaces: ("export", "a\\b.msi", "File") becomes 'export'
        // 'a/b.msi' 'File'.
        var psi = new ProcessStartInfo("msiinfo", string.Join(" ", Array.ConvertAll(args, a => "'" + a.Replace('\\', '/') + "'")))
            { UseShellExecute = false, RedirectStandardOutput = true };
        // Output is read in full before WaitForExit, and the using block disposes of the process.
        using (var p = Process.Start(psi)) { string s = p.StandardOutput.ReadToEnd(); p.WaitForExit(); return s; }
    }

    /// <summary>The script as the project wizard writes one: kind, fields, kind, fields ...</summary>
    static void WriteScript(string mia, params string[] lines)
    {
        Ui.Run(() =>
        {
            mautomate.Unit.InitializeScript();
            // Lines are read in pairs, kind then fields, so the count must be even; an odd count
            // throws IndexOutOfRangeException on lines[i + 1].
            for (int i = 0; i < lines.Length; i += 2) mautomate.Unit.EmitAddCommand(lines[i], lines[i + 1]);
            mautomate.Unit.FinalizeScript(mia);
        });
    }

    static string[] Lines(TStrings l)
    {
        var a = new string[l.Count];
        for (int i = 0; i < a.Length; i++) a[i] = l[i];
        return a;
    }

    /// <summary>
    /// Q("Docs", "SEL") gives "Docs","SEL" with the quotes included; with no fields it gives "",
    /// which is two quote characters.
    /// </summary>
    static string Q(params string[] fields) => "\"" + string.Join("\",\"", fields) + "\"";

    /// <summary>Project > Compile; returns the database it writes.</summary>
    static string Compile()
    {
        return Ui.Run(() =>
        {
            qualara.Unit.ui.Compile1Click(qualara.Unit.ui);
            // The path is built from the build folder and the project name rather than returned by
            // the compile; the first test shows that the folder ends in Release\Uncompressed\ for
            // layout 0.
            return qualara.Unit.ui.GetBuildFolder() + qualara.Unit.ui.GetProjectFileNameOnly() + ".msi";
        });
    }

    [Fact]
    public void CompileWritesTheScriptIntoTheDatabaseAndTheBuildEditsIt()
    {
        var ui = Ui.Start();
        // The trailing slash lets the later dir + "name" concatenations form valid paths.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(dir + "payload");
        File.WriteAllText(dir + "payload/Read me.txt", "hello");
        try
        {
            const string F = "FALSE";
            // The file is installed inside the If ... End block that tests the Docs component
            // state. Write Registry, Create Shortcut and Edit INI File follow outside that block,
            // and the Feature and FeatureComponents rows below tie the file's component to the
            // Docs feature.
            WriteScript(dir + "acme.mia",
                "Define Component", Q("Docs", "TRUE", "The manuals"),
                "Get Component State", Q("Docs", "SEL"),
                "If", Q("SEL", "0", "TRUE", F),
                "Install Files", Q(dir + "payload/Read me.txt", F, "$TARGETDIR$\\Docs", F, F, F, "TRUE", F, F, F, F, F),
                "End", "",
                "Write Registry", Q("0", "2", "Software\\Acme", "Path", "$TARGETDIR$", "TRUE", F),
                "Create Shortcut", Q("$TARGETDIR$\\Docs\\Read me.txt", "Manual", "$SHORTCUTFOLDER$", "Opens the manual", "", "", "", "", "0"),
                "Edit INI File", Q("$WINDIR$", "acme.ini", "0", "Main", "Dir", "$TARGETDIR$"));
            // Fields are joined with "\n". Layout "0", profile "Default" and language "English"
            // lead to the Uncompressed folder, ProductLanguage 1033 and the "Intel;1033" asserted
            // below.
            File.WriteAllText(dir + "acme.mpr", string.Join("\n", "acme.mia", "$", "$", "", "", "", "", "", "", "", "", "$", "$", "0", "Default", "TRUE", "", "Acme",
                "Acme Tool", "{11111111-2222-3333-4444-555555555555}", "{66666666-7777-8888-9999-000000000000}", "1.2.3", "English",
                "Acme Tool Setup", "Tools", "Acme Ltd", "Installs the tool", "{AAAAAAAA-BBBB-CCCC-DDDD-EEEEEEEEEEEE}",
                "http://acme.test", "Help desk", "", "", "", "FALSE", "", "FALSE") + "\n");
            Ui.Run(() => ui.LoadProject(dir + "acme.mpr"));

            string msi = Compile();

            Assert.EndsWith("Release\\Uncompressed\\acme.msi", msi);
            // With no web media block, the payload is staged under data/OFFLINE, followed by its
            // target folder TARGETDIR/Docs.
            Assert.Equal("hello", File.ReadAllText(dir + "Release/Uncompressed/data/OFFLINE/TARGETDIR/Docs/Read me.txt"));
            // msiinfo lists one table per line, and Assert.Contains on the array needs an exact
            // element match.
            string[] tables = Msiinfo("tables", msi).Split('\n');
            foreach (string t in new[] { "Property", "Feature", "File", "Registry", "Shortcut", "IniFile", "Error", "ActionText" })
                Assert.Contains(t, tables);
            string props = Msiinfo("export", msi, "Property");
            Assert.Contains("ProductCode\t{11111111-2222-3333-4444-555555555555}", props);
            Assert.Contains("ProductName\tAcme Tool", props);
            Assert.Contains("ProductLanguage\t1033", props);
            Assert.Contains("ARPCONTACT\tHelp desk", props);
            Assert.Contains("EXEFILENAME\tacme.exe", props);
            // The columns are Feature, an empty parent, the title and the description, then
            // Display 1 and Level 1.
            Assert.Contains("Feature1\t\tDocs\tThe manuals\t1\t1", Msiinfo("export", msi, "Feature"));
            // The file: vital, uncompressed, with its short name, in the component of the feature.
            Assert.Contains("File1\tComponent1\tREADME~", Msiinfo("export", msi, "File"));
            // The size 5 is the five bytes of "hello", and attributes 8704 = 8192 (not compressed)
            // + 512 (vital), with sequence 1. The short name is checked in two parts, so the
            // character after "~" is left open.
            Assert.Contains(".TXT|Read me.txt\t5\t\t\t8704\t1", Msiinfo("export", msi, "File"));
            Assert.Contains("Feature1\tComponent1", Msiinfo("export", msi, "FeatureComponents"));
            // Root 2 comes straight from the script's second field, and $TARGETDIR$ becomes the
            // formatted reference [TARGETDIR].
            Assert.Contains("\t2\tSoftware\\Acme\tPath\t[TARGETDIR]\t", Msiinfo("export", msi, "Registry"));
            Assert.Contains("\t[TARGETDIR]Docs\\Read me.txt\t\tOpens the manual\t", Msiinfo("export", msi, "Shortcut"));
            // $WINDIR$ is written as the WindowsFolder directory key.
            Assert.Contains("\tacme.ini\tWindowsFolder\tMain\tDir\t[TARGETDIR]\t0\t", Msiinfo("export", msi, "IniFile"));
            string sum = Msiinfo("suminfo", msi);
            Assert.Contains("Acme Tool Setup", sum);
            Assert.Contains("{AAAAAAAA-BBBB-CCCC-DDDD-EEEEEEEEEEEE}", sum);
            // The summary information carries the platform and language pair.
            Assert.Contains("Intel;1033", sum);
            // ComponentSpaces holds 5, the same number as the file's size in the File table.
            Assert.Equal("5", mscriptexec.Unit.ComponentSpaces.Text.Trim());

            // Both edits change the finished database file, and msiinfo then shows Registry gone
            // and EXEFILENAME changed from acme.exe.
            uDlgAPIIntfOp.Unit.DropMSITable(msi, "Registry");
            uDlgAPIIntfOp.Unit.SetMSIProperty(msi, "EXEFILENAME", "mia.exe");
            Assert.DoesNotContain("Registry", Msiinfo("tables", msi).Split('\n'));
            Assert.Contains("EXEFILENAME\tmia.exe", Msiinfo("export", msi, "Property"));
        }
        finally
        {
            // A new project is loaded before the folder is deleted.
            Ui.Run(() => ui.CreateNewProject());
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void UnsavedWebProjectCompilesToUntitledWithItsMediaBlocks()
    {
        var ui = Ui.Start();
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(dir);
        foreach (string f in new[] { "a", "b", "c" }) File.WriteAllText(dir + f + ".txt", f);
        // Files gives the twelve Install Files fields for one of the three text files, with
        // $PROGRAMFILES$ as the target; the staged paths below show it as ProgramFilesFolder.
        string Files(string f) => Q(dir + f + ".txt", "FALSE", "$PROGRAMFILES$\\Acme", "FALSE", "FALSE", "FALSE", "FALSE", "FALSE", "FALSE", "FALSE", "FALSE", "FALSE");
        try
        {
            // There are three web media blocks, each followed by one file: an unnamed block,
            // EXTRAS, and HOSTED, whose third field is TRUE. HOSTED is the block that is left out
            // of the staged data and listed as prohibited.
            WriteScript(dir + "s.mia", "Web Media Block", Q("", "", "FALSE"), "Install Files", Files("a"),
                "Web Media Block", Q("EXTRAS", "http://127.0.0.1/extras.7zip", "FALSE"), "Install Files", Files("b"),
                "Web Media Block", Q("HOSTED", "http://127.0.0.1/hosted.7zip", "TRUE"), "Install Files", Files("c"));
            // The six empty Breakpoints entries match the script's six lines, and because the
            // project is never saved it compiles as untitled.
            Ui.Run(() => { ui.CreateNewProject(); qualara.Unit.ProjectStruct.BuildLayout = 2; qualara.Unit.ProjectStruct.Name = "Web Test"; qualara.Unit.ProjectStruct.Manufacturer = "Tester"; for (int i = 0; i < 6; i++) qualara.Unit.Breakpoints.Add("");
                ui.LoadScript(dir + "s.mia"); });

            string msi = Compile();

            // An unsaved project builds under EXEDIR's Release\Web, which the finally block
            // removes.
            Assert.Equal(mUtils.Unit.EXEDIR + "Release\\Web\\untitled.msi", msi);
            Assert.True(File.Exists(msi));
            Assert.Equal(new[] { "", "", "", "EXTRAS\\", "", "HOSTED\\" }, Ui.Run(() => Lines(qualara.Unit.ScriptFetches)));
            Assert.Equal(new[] { "HOSTED\\" }, Ui.Run(() => Lines(qualara.Unit.ProhibitedScriptFetches)));
            string data = mUtils.Unit.EXEDIR + "Release/Web/data/";
            Assert.True(File.Exists(data + "OFFLINE/ProgramFilesFolder/Acme/a.txt"));
            Assert.True(File.Exists(data + "EXTRAS/ProgramFilesFolder/Acme/b.txt"));
            Assert.False(Directory.Exists(data + "HOSTED"));
            // c.txt still gets a File row, File3, even though HOSTED is not staged.
            Assert.Contains("File3\t", Msiinfo("export", msi, "File"));
            // In the DefaultDir ".:EXTRAS", the target name "." keeps the parent folder and EXTRAS
            // is the source name.
            Assert.Contains("\t.:EXTRAS\r\n", Msiinfo("export", msi, "Directory"));
        }
        finally
        {
            Ui.Run(() => ui.CreateNewProject());
            Directory.Delete(dir, true);
            if (Directory.Exists(mUtils.Unit.EXEDIR + "Release")) Directory.Delete(mUtils.Unit.EXEDIR + "Release", true);
        }
    }

    [Fact]
    public void CancelledBuildStopsTheCompileBeforeAnyDatabase()
    {
        var ui = Ui.Start();
        string msi = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".msi");
        try
        {
            // Cancelled is static and is set before the call; finally clears it so that later
            // builds in the same process are not stopped.
            mbuildthread.Unit.Cancelled = true;
            Ui.Run(() =>
            {
                ui.CreateNewProject();
                mautomate.Unit.thProjectStruct = qualara.Unit.ProjectStruct;
                mautomate.Unit.thGlobal = new TStringList();
                mscriptexec.Unit.CompileMSI(msi, new mbuildthread.TBuildThread(true), false);
            });
            // The absence of a file at msi shows that CompileMSI returned before creating any
            // database.
            Assert.False(File.Exists(msi));
            // The last Output line is the step's own heading, so the compile stopped right after
            // announcing itself.
            Assert.Equal("Compiling script into Windows Installer tables", Ui.Run(() => Lines(mbuild.Unit.Build.Output.Lines)[mbuild.Unit.Build.Output.Lines.Count - 1]));
        }
        finally { mbuildthread.Unit.Cancelled = false; }
    }
}
