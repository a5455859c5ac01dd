using System;
using System.IO;
using System.Linq;
using Borland.Vcl.Forms;
using Xunit;
using SWF = System.Windows.Forms;

/// <summary>
/// The new-project dialog's jobs, each through File &gt; New Project &gt; Other: a blank project, a
/// project from a template, a plug-in skeleton, and the Project Wizard's generated project.
/// </summary>
public class NewProjectTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), "newproj-" + Guid.NewGuid().ToString("N"));
    static mnewproject.TNewProject Dialog => mnewproject.Unit.NewProject;

    public NewProjectTests()
    {
        Ui.Start();
        Ui.Run(() => qualara.Unit.ui.CreateNewProject());
        Directory.CreateDirectory(root);
    }

    public void Dispose()
    {
        Ui.Run(() => qualara.Unit.ui.CreateNewProject());
        Directory.Delete(root, true);
    }

    /// <summary>Opens the dialog as File &gt; New Project &gt; Other does, picks a project kind, names it and confirms.</summary>
    void Create(string kind, string name, Action<mnewproject.TNewProject> more = null)
    {
        bool done = false;
        Ui.When(Dialog, f =>
        {
            for (int i = 0; i < f.All.Items.Count; i++) if (f.All.Items[i].Caption == kind) f.All.Items[i].Selected = true;
            f.ProjectName.Text = name;
            f.ProjectFolder.Text = root;
            more?.Invoke(f);
            f.OK.PerformClick();
            if (f.ModalResult == Borland.Vcl.Controls.TModalResult.mrNone) f.BitBtn2.PerformClick();
            done = true;
        });
        Ui.Run(() => qualara.Unit.ui.Other1Click(qualara.Unit.ui));
        Assert.True(done);
    }

    static string[] Lines(string file) => File.ReadAllLines(file);
    static string[] Script() => Ui.Run(() => Enumerable.Range(0, qualara.Unit.ui.Script.Items.Count).Select(i => qualara.Unit.ui.Script.Items.get_Strings(i)).ToArray());

    [Fact]
    public void BlankProjectWipesAnExistingFolderAfterAskingAndIsWritten()
    {
        Directory.CreateDirectory(Path.Combine(root, "Blank"));
        File.WriteAllText(Path.Combine(root, "Blank", "old.txt"), "old");
        string asked = null;
        Ui.AnswerMessage("Yes", t => asked = t);
        Create("Blank Script", "Blank");
        Assert.Contains("Use folder for new project?", asked);
        string dir = Path.Combine(root, "Blank");
        Assert.Equal(new[] { "Blank.mia", "Blank.mpr" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(s => s));
        Assert.Equal("Blank.mia", Lines(Path.Combine(dir, "Blank.mpr"))[0]);
        Assert.Equal(new[] { "$", "$", "$", "$", "$" }, Lines(Path.Combine(dir, "Blank.mia")));
        Assert.Equal(Path.Combine(dir, "Blank.mpr"), Ui.Run(() => qualara.Unit.CurrentProjectName).Replace('\\', '/'));
    }

    [Fact]
    public void AnEmptyNameIsRefused()
    {
        string said = null;
        Ui.AnswerMessage("OK", t => said = t);
        Create("Blank Script", "");
        Assert.Contains("Please enter a project name.", said);
        Assert.Empty(Directory.GetFileSystemEntries(root));
    }

    [Fact]
    public void TemplateProjectIsCopiedRenamedAndOpened()
    {
        Create("Win32 Script", "App");
        string dir = Path.Combine(root, "App");
        Assert.Equal(new[] { "App.mia", "App.mpr" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(s => s));
        string[] mpr = Lines(Path.Combine(dir, "App.mpr"));
        Assert.Equal("App.mia", mpr[0]);
        Assert.DoesNotContain(mpr, l => l.Contains("$$$"));
        Assert.Equal("App", Ui.Run(() => qualara.Unit.ProjectStruct.Name));
        Assert.Contains("SET VARIABLE TARGETDIR TO C:\\Program Files\\My Application", Script());
        Assert.Contains("APPLY INSTALL (get result into variable SUCCESS )", Script());
    }

    [Fact]
    public void PlugInSkeletonGetsItsRegistrationRewritten()
    {
        Ui.AnswerMessage("No");
        Create("Visual C++ Plug-In", "MyPlug");
        string dir = Path.Combine(root, "MyPlug");
        Assert.True(File.Exists(Path.Combine(dir, "mIDEPlug.cpp")));
        Assert.True(File.Exists(Path.Combine(dir, "Debug", "readme.txt")));
        Assert.False(File.Exists(Path.Combine(dir, "registerx.reg")));
        string reg = File.ReadAllText(Path.Combine(dir, "register.reg"));
        Assert.Contains("\\Plug-Ins\\MyPlug]", reg);
        Assert.Contains("@=\"" + (root + "\\MyPlug\\mIDEPlug.dll").Replace("\\", "\\\\") + "\"", reg);
        Assert.DoesNotContain("%%%", reg);
    }
}
