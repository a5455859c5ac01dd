/*
 * Checks that CompileScript finds script and project faults and reports where they are. Compile
 * writes a project with one dialog, welcome, and the given lines into a fresh folder through
 * Scripts.Open. It then runs CompileScript on the script lists in qualara.Unit and returns the
 * zero-based faulty line with its message, or -1 when there is no fault. The other tests cover an
 * action whose plug-in has gone, the Compile menu showing and selecting the fault, and faults in
 * the project settings.
 */
using System.IO;
using Xunit;

public class CompileTests
{
    static (int, string) Compile(params string[] lines)
    {
        // The folder is deleted in finally even when opening or compiling throws, while the lists
        // stay loaded in qualara.Unit.
        string dir = Scripts.NewFolder();
        try
        {
            Scripts.Open(dir, null, new[] { "welcome" }, lines);
            return Ui.Run(() =>
            {
                string msg = null;
                int line = mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref msg);
                return (line, msg);
            });
        }
        finally { Directory.Delete(dir, true); }
    }

    [Theory]
    [InlineData(1, "If has no End", "Set Variable:\"A\",\"1\"", "If:\"A\",\"0\",\"1\",\"FALSE\"", "If:\"A\",\"0\",\"1\",\"FALSE\"", "End")]
    [InlineData(0, "Wizard Loop has no End", "Wizard Loop", "Display Dialog:\"welcome\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"")]
    [InlineData(0, "Else has no If", "Else", "Set Variable:\"A\",\"1\"")]
    [InlineData(2, "Else If comes after the Else", "If:\"A\",\"0\",\"1\",\"FALSE\"", "Else", "Else If:\"A\",\"0\",\"2\",\"FALSE\"", "End")]
    [InlineData(1, "label Nowhere does not exist", "Label:\"Here\"", "GoTo Label:\"Nowhere\"")]
    [InlineData(1, "label Here is defined twice", "Label:\"Here\"", "Label:\"Here\"")]
    [InlineData(1, "dialog missing is not part of the project", "Display Dialog:\"welcome\",\"W\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"", "Display Dialog:\"missing\",\"W\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"")]
    [InlineData(-1, "", "//End", "//GoTo Label:\"Nowhere\"", "Label:\"Here\"", "GoTo Label:\"Here\"", "Wizard Loop", "End")]
    public void ScriptFaultIsReportedAtItsLine(int line, string message, params string[] script)
    {
        var (at, msg) = Compile(script);
        Assert.Equal(line, at);
        Assert.Contains(message, msg);
    }

    [Fact]
    public void ActionOfAPlugInNoLongerInstalledIsReported()
    {
        var ui = Ui.Start();
        // Listed as the plug-ins list lists it while the script is read, then gone.
        Ui.Run(() =>
        {
            // The four plug-in lists and Actions each get one matching entry, so reading the
            // script accepts Absent Plug.
            mplugins.Unit.PlugDLL.Add("a.so");
            mscriptexec.Unit.PlugAct.Add("Absent Plug");
            mplugins.Unit.PlugScript.Add("ABSENT");
            mplugins.Unit.PlugExec.Add("b.so");
            ui.Actions.Items.Add("Absent Plug");
        });
        string dir = Scripts.NewFolder();
        try
        {
            // The script is read while the plug-in is listed. The finally block then removes the
            // last entry of each list, which relies on the entries added above still being last.
            Scripts.Open(dir, null, null, "Set Variable:\"A\",\"1\"", "Absent Plug:\"x\",\"a.so\\b.so\"");
        }
        finally
        {
            Directory.Delete(dir, true);
            Ui.Run(() =>
            {
                foreach (var l in new[] { mplugins.Unit.PlugDLL, mscriptexec.Unit.PlugAct, mplugins.Unit.PlugScript, mplugins.Unit.PlugExec }) l.Delete(l.Count - 1);
                ui.Actions.Items.Delete(ui.Actions.Items.Count - 1);
            });
        }
        string msg = null;
        Assert.Equal(1, Ui.Run(() => mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref msg)));
        Assert.Equal("The plug-in for the action Absent Plug is not installed.", msg);
    }

    [Fact]
    public void CompileSelectsTheFaultyLineAndShowsItsFault()
    {
        string dir = Scripts.NewFolder(), text = null;
        var ui = Ui.Start();
        try
        {
            Scripts.Open(dir, null, null, "Set Variable:\"A\",\"1\"", "End");
            Ui.AnswerMessage("OK", t => text = t);
            Ui.Run(() => ui.Compile1Click(ui));
            Assert.Contains("Compile Error", text);
            Assert.Contains("End has no If or Wizard Loop to close.", text);
            Assert.Equal(1, Ui.Run(() => ui.Script.ItemIndex));
        }
        finally { Directory.Delete(dir, true); }
    }

    [Fact]
    public void ProjectSettingsFaultsAreListedAfterTheLastLine()
    {
        string dir = Scripts.NewFolder();
        Ui.Start();
        try
        {
            Scripts.Open(dir, null, null, "Set Variable:\"A\",\"1\"");
            // An empty name and a version containing a word each add one message line; they come
            // in this order, each ending in CRLF.
            Ui.Run(() => { qualara.Unit.ProjectStruct.Name = ""; qualara.Unit.ProjectStruct.Version = "1.0 beta"; });
            string msg = null;
            // With a one-line script, the settings faults are reported at index 2.
            Assert.Equal(2, Ui.Run(() => mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref msg)));
            Assert.Equal("The product has no name.\r\nThe product version must be up to three numbers such as 1.0.0 (at most 255.255.65535).\r\n", msg);
        }
        finally { Directory.Delete(dir, true); }
    }
}
