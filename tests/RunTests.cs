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

    public static void Open(string folder, string code, string[] dialogs, params string[] lines)
    {
        Ui.Start();
        Ui.Run(() =>
        {
            mautomate.Unit.InitializeScript();
            foreach (string l in lines)
            {
                string s = l.TrimStart('/');
                int p = s.IndexOf(':');
                mautomate.Unit.EmitAddCommand(p < 0 ? s : s.Substring(0, p), p < 0 ? "" : s.Substring(p + 1));
            }
            mautomate.Unit.FinalizeScript(Path.Combine(folder, "t.mia"));
            string guid = Guid.NewGuid().ToString("B").ToUpperInvariant();
            var mpr = new List<string> { "t.mia" };
            foreach (string d in dialogs ?? new string[0]) mpr.AddRange(new[] { d + ".dfm", d + ".dfm.miaf" });
            mpr.AddRange(new[] { "$", "$" });
            mpr.AddRange(lines.Select(l => ""));
            mpr.AddRange(new[] { "$", "$", "0", "Default", "TRUE", "", "Test Maker", "Test Product", code ?? guid, guid, "1.0.0", "English",
                "Test Title", "", "", "", guid, "", "", "", "", "", "FALSE", "", "FALSE" });
            File.WriteAllLines(Path.Combine(folder, "t.mpr"), mpr);
            qualara.Unit.ui.LoadProject(Path.Combine(folder, "t.mpr"));
            for (int i = 0; i < lines.Length; i++)
                if (lines[i].StartsWith("//")) qualara.Unit.ScriptComments.set_Strings(i, "C");
        });
    }

    /// <summary>Runs the open script through Run > Run Without Debugging.</summary>
    public static void Run() => Ui.Run(() => qualara.Unit.ui.RunwithoutDebugging1Click(qualara.Unit.ui));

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
        int next = 0;
        SWF.Form last = null;
        Ui.Run(() =>
        {
            var timer = new SWF.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (SWF.Form f in SWF.Application.OpenForms)
                    if (f != last && f.Modal && f.Visible && f.Tag?.GetType() == typeof(Borland.Vcl.Forms.TForm))
                    {
                        last = f;
                        steps[next++](f);
                        if (next == steps.Length) timer.Stop();
                        return;
                    }
            };
            timer.Start();
        });
    }

    public static void Type(SWF.Control c, string name, string text)
    {
        foreach (SWF.Control child in c.Controls)
            if (child.Tag is Borland.Vcl.Classes.TComponent t && t.Name == name) child.Text = text;
    }
}

public class RunTests
{
    const string Dialog = @"object Page: TForm
  Caption = '$PAGE$ of $TITLE$'
  ClientWidth = 300
  ClientHeight = 80
  object NAME: TEdit
    Left = 8
    Top = 8
    Width = 200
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
            Ui.AnswerMessage("No");
            Scripts.AnswerDialogs(
                f => { captions.Add(f.Text); Ui.Click(f, "Next >"); },
                f => { captions.Add(f.Text); Ui.Click(f, "< Back"); },
                f => { captions.Add(f.Text); Scripts.Type(f, "NAME", "typed"); Ui.Click(f, "Next >"); },
                f => { captions.Add(f.Text); Ui.Click(f, "Next >"); });
            Scripts.Run();
            Assert.Equal("3", Scripts.Var("N"));
            Assert.Equal("three", Scripts.Var("R"));
            Assert.Equal("NO", Scripts.Var("ANSWER"));
            // Back returns to the loop's first dialog; the page variable keeps its last value.
            Assert.Equal(new[] { "first of Test Title", "second of Test Title", "second of Test Title", "second of Test Title" }, captions);
            Assert.Equal("NEXT", Scripts.Var("WIZARD"));
            Assert.Equal("typed", Scripts.Var("NAME"));
            // The dialog that is not modal was shown (no answer yet) and hidden again.
            Assert.Null(Scripts.Var("SHOWN"));
            Assert.DoesNotContain(SWF.Application.OpenForms.Cast<SWF.Form>(), f => f.Visible && f.Text.StartsWith("second"));
            Assert.Null(Scripts.Var("AFTER"));
        }
        finally { Directory.Delete(dir, true); }
    }
}
