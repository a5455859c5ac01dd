/*
 * Registers a plug-in action under the registry key the program reads plug-ins from, then checks
 * that it is listed, inserted and edited in scripts, packed by a build, and shown in the plug-ins
 * dialog. Register is shared with NewProjectTests: it writes the key only when it is absent, and
 * returns the key only when it wrote it, so each caller deletes only what it created. The
 * constructor registers the test action and starts a new project. Dispose deletes the key, clears
 * Dirty, and starts a new project.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using qualara;
using Xunit;

/// <summary>Plug-in actions, with the replacement plug-in registered the way the README says.</summary>
public class PlugInTests : IDisposable
{
    /// <summary>
    /// The field initializer runs before the constructor body, so the window exists when Register
    /// is called.
    /// </summary>
    readonly Tui ui = Ui.Start();
    readonly string key;

    /// <summary>The registry key the program lists plug-ins from, read from its own code.</summary>
    static string PlugInKey()
    {
        // The key is taken from the listing method's own IL: each byte equal to the ldstr opcode
        // is taken to start a string load whose four-byte token is resolved, and the first string
        // holding "Plug-Ins" is the key, minus its trailing backslash.
        var method = typeof(mplugins.TPlugIns).GetMethod("ReadPlugListFromRegistry");
        byte[] il = method.GetMethodBody().GetILAsByteArray();
        for (int i = 0; i < il.Length - 4; i++)
            if (il[i] == 0x72)
            {
                string s = method.Module.ResolveString(BitConverter.ToInt32(il, i + 1));
                if (s.Contains("Plug-Ins")) return s.TrimEnd('\\');
            }
        // Throws rather than falling back on a made-up key.
        throw new Exception("no plug-in key");
    }

    /// <summary>Registers the replacement plug-in under the action's name and returns its key; a registration found is left as it is and null returned.</summary>
    public static string Register(string action, string script)
    {
        string key = PlugInKey() + "\\" + action;
        // An existing registration is kept unchanged and is not deleted later.
        bool found = Registry.LocalMachine.OpenSubKey(key) != null;
        if (!found) using (var k = Registry.LocalMachine.CreateSubKey(key))
        {
            // The default value is the library's full path under EXEDIR; Action, Script and
            // Execute hold the action's name, the script line it inserts, and the library's file
            // name.
            k.SetValue("", mUtils.Unit.EXEDIR + "libplugin.so");
            k.SetValue("Action", action);
            k.SetValue("Script", script);
            k.SetValue("Execute", "libplugin.so");
        }
        // The main window lists the registered plug-ins' actions when it is shown, as at a start.
        var ui = Ui.Start();
        // If the action is not listed yet, FormShow is run to reread the list; it opens the
        // new-project dialog, which is cancelled at once, and WaitFor blocks until that has
        // happened.
        if (Ui.Run(() => ui.Actions.Items.IndexOf(action)) == -1)
        {
            bool answered = false;
            Ui.When(mnewproject.Unit.NewProject, f => { f.ModalResult = Borland.Vcl.Controls.TModalResult.mrCancel; answered = true; });
            Ui.Run(() => ui.FormShow(ui));
            Ui.WaitFor(() => answered);
        }
        return found ? null : key;
    }

    public PlugInTests()
    {
        key = Register("Test Check", "CHECK TEST PLUG-IN");
        Ui.Run(() => ui.CreateNewProject());
    }

    public void Dispose()
    {
        Registry.LocalMachine.DeleteSubKeyTree(key, false);
        // Clearing Dirty first lets CreateNewProject discard the edited script.
        Ui.Run(() => { Unit.Dirty = false; ui.CreateNewProject(); });
    }

    [Fact]
    public void PlugInActionIsListedInsertedRenderedAndEdited()
    {
        Ui.Run(() =>
        {
            // The plug-in action is listed below the separator line.
            Assert.True(ui.Actions.Items.IndexOf("Test Check") > ui.Actions.Items.IndexOf("-----------oOo-----------"));
            ui.Actions.ItemIndex = ui.Actions.Items.IndexOf("Test Check");
            ui.ActionsDblClick(ui.Actions);
            Assert.Equal("CHECK TEST PLUG-IN", ui.Script.Items.get_Strings(0));
            // For the line, PlugIn holds its reference, the marker PLUGIN, and the Execute name
            // joined to itself with a backslash.
            Assert.Equal(new[] { Unit.ScriptReferences.get_Strings(0), "PLUGIN", "libplugin.so\\libplugin.so" },
                Enumerable.Range(0, 3).Select(i => Unit.PlugIn.get_Strings(i)).ToArray());
            // Editing the action's line succeeds and keeps the PLUGIN marker.
            Assert.True(ui.EditFunction("Test Check", Unit.ScriptReferences.get_Strings(0)));
            Assert.Equal("PLUGIN", Unit.PlugIn.get_Strings(1));
        });
    }

    [Fact]
    public void BuildCopiesThePlugInsRunTimeLibraryToTheProjectAndPacksItOnce()
    {
        // The trailing slash is there because the paths below are joined to it by concatenation.
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "plug" + Guid.NewGuid().ToString("N")) + "/";
        System.IO.Directory.CreateDirectory(dir);
        try
        {
            Ui.Run(() =>
            {
                // Two actions of the plug-in list its run-time library twice.
                ui.Actions.ItemIndex = ui.Actions.Items.IndexOf("Test Check");
                ui.ActionsDblClick(ui.Actions);
                ui.ActionsDblClick(ui.Actions);
                // Name, manufacturer, project path and PROJDIR all point at dir, so saving and
                // building write there.
                Unit.ProjectStruct.Name = "Plug Test";
                Unit.ProjectStruct.Manufacturer = "Tester";
                Unit.CurrentProjectName = dir + "p.mpr";
                mUtils.Unit.PROJDIR = dir;
                ui.SaveProject1Click(ui);
            });
            // A failed build keeps its dialog open; its Close button ends it.
            var build = mbuild.Unit.Build;
            // A timer is used because the build dialog is modal: it closes the dialog once Cancel
            // has turned into Close, and stops when the dialog is no longer modal.
            Ui.When(build, f =>
            {
                var t = new System.Windows.Forms.Timer { Interval = 50 };
                t.Tick += (o, e) => { if (f.Cancel.Kind == Borland.Vcl.Buttons.TBitBtnKind.bkClose) f.Cancel.PerformClick(); if (!f.IsModal) t.Dispose(); };
                t.Start();
            });
            Ui.Run(() => ui.Build1Click(ui));
            // The output is read after Build1Click returns and is used as the message of the
            // checks below.
            string log = Ui.Run(() => build.Output.Lines.Text);
            // The run-time library is copied next to the project, and the package is built despite
            // the library being listed twice.
            Assert.True(System.IO.File.Exists(dir + "libplugin.so"), log);
            Assert.True(System.IO.File.Exists(dir + "Release/Uncompressed/p.msi"), log);
            Assert.DoesNotContain("Error during build", log);
        }
        finally { System.IO.Directory.Delete(dir, true); }
    }

    [Fact]
    public void PlugInsListShowsTheRegisteredPlugInAndItsAbout()
    {
        string about = null;
        var form = mplugins.Unit.PlugIns;
        Ui.When(form, f =>
        {
            // With the test action selected, BitBtn1 raises the message whose text is kept,
            // answered OK; BitBtn2 closes the list.
            f.PlugIns.ItemIndex = f.PlugIns.Items.IndexOf("Test Check");
            Ui.AnswerMessage("OK", t => about = t);
            f.BitBtn1.PerformClick();
            f.BitBtn2.PerformClick();
        });
        Ui.Run(() => ui.PlugIns1Click(ui));
        Assert.NotNull(about);
        // The about text names the registered library.
        Assert.Contains("libplugin.so", about);
    }
}
