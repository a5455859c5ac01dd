/*
 * Covers the project manager's support files, saving, switching to and deleting window layouts,
 * and keeping the IDE colour options. Each test calls Ui.Start and calls the forms' handlers
 * directly, with dialog answers registered beforehand. Shared state, such as the loaded project,
 * docking, CurrentLayout and settings.txt in EXEDIR, is put back in finally.
 */
using System;
using System.IO;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Xunit;
using SWF = System.Windows.Forms;

/// <summary>The project manager, window layouts and the IDE options.</summary>
public class IdeTests
{
    [Fact]
    public void ProjectManagerAddsAndRemovesSupportFile()
    {
        var ui = Ui.Start();
        var pm = mproject.Unit.Project;
        string dir = Path.Combine(Path.GetTempPath(), "ide-pm-" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(dir + "in");
        File.WriteAllText(dir + "in/readme.txt", "read me");
        try
        {
            Ui.Run(() =>
            {
                ui.CreateNewProject();
                // CurrentProjectName and PROJDIR point at the temporary folder, so a file added to
                // the project is copied there.
                qualara.Unit.CurrentProjectName = dir + "p.mpr";
                mUtils.Unit.PROJDIR = dir;
                ui.ProjectManager1Click(ui);
                // Node [0][2] is the branch that receives the support file. PopupMenuPopup is
                // called directly so that the menu items are enabled for that node, as the next
                // assertion checks.
                pm.Tree.Selected = pm.Tree.Items[0][2];
                pm.PopupMenuPopup(pm.PopupMenu);
            });
            Assert.True(Ui.Run(() => pm.AddFilestoProject1.Enabled && !pm.AddDialogstoProject1.Enabled));
            Ui.AnswerMessage("Open", null, dir + "in/readme.txt");
            Ui.Run(() => pm.AddFilestoProject1Click(pm));
            // Adding the file copies it into the project folder, and the original in "in" stays
            // where it is.
            Assert.True(File.Exists(dir + "readme.txt"));
            Assert.Equal("readme.txt", Ui.Run(() => qualara.Unit.SupportFiles.Text.Trim()));
            Assert.Equal("readme.txt", Ui.Run(() => pm.Tree.Items[0][2][0].Text));

            Ui.AnswerMessage("Yes");
            Ui.Run(() => { pm.Tree.Selected = pm.Tree.Items[0][2][0]; pm.RemoveFiles1Click(pm); });
            // Removing after "Yes" also deletes the copy, and both SupportFiles and the tree
            // branch end up empty.
            Assert.False(File.Exists(dir + "readme.txt"));
            Assert.Equal(0, Ui.Run(() => qualara.Unit.SupportFiles.Count + pm.Tree.Items[0][2].Count));
        }
        finally
        {
            Directory.Delete(dir, true);
            Ui.Run(() => { pm.Hide(); ui.CreateNewProject(); });
        }
    }

    [Fact]
    public void LayoutIsSavedSwitchedToAndDeleted()
    {
        var ui = Ui.Start();
        var pm = mproject.Unit.Project;
        var watches = mwatches.Unit.Watches;
        // Eight hex digits of a GUID keep this layout name apart from any layout already in
        // EXEDIR.
        string name = "test-layout-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string file = mUtils.Unit.EXEDIR + name + ".mil";
        try
        {
            Ui.Run(() =>
            {
                // The saved arrangement has the project manager docked left at width 260 and the
                // watches floating at 300,200–600,400 and closed.
                pm.Show();
                pm.ManualDock(ui.LeftDockPanel);
                ui.LeftDockPanel.Width = 260;
                watches.Show();
                watches.ManualFloat(new TRect(300, 200, 600, 400));
                watches.Close();
            });
            Ui.When(msavelayout.Unit.SaveLayout, f => { f.Layout.Text = name; f.BitBtn1.PerformClick(); });
            Ui.Run(() => ui.SaveCurrentLayout1Click(ui));
            Assert.True(File.Exists(file));
            Assert.Equal(name, Ui.Run(() => ui.Layouts.Text));

            // Rearranged: the project manager floats and the watches show docked at the bottom.
            Ui.Run(() => { pm.ManualFloat(new TRect(50, 50, 250, 350)); watches.Show(); watches.ManualDock(ui.BottomDockPanel); });
            // With the project manager floated out, the left dock panel shrinks to width 0.
            Assert.Equal(0, Ui.Run(() => ui.LeftDockPanel.Width));
            // LayoutsChange reapplies the layout named in the Layouts box, whose text is still the
            // new name.
            Ui.Run(() => ui.LayoutsChange(ui.Layouts));
            Assert.True(Ui.Run(() => Equals(pm.HostDockSite, ui.LeftDockPanel) && pm.Visible && ui.SplitterLeft.Visible && ui.LeftDockPanel.Width == 260));
            // TRect(300, 200, 600, 400) gives Left 300 and Width 600 − 300 = 300; the watches come
            // back floating and not shown, as they were saved.
            Assert.True(Ui.Run(() => watches.HostDockSite == null && !watches.Showing && watches.Left == 300 && watches.Width == 300));
            // The watches leave the bottom panel, so its height returns to 0.
            Assert.Equal(0, Ui.Run(() => ui.BottomDockPanel.Height));

            Ui.When(mdeletelayout.Unit.DeleteLayout, f => { f.Layout.ItemIndex = f.Layout.Items.IndexOf(name); f.BitBtn1.PerformClick(); });
            Ui.Run(() => ui.Delete2Click(ui));
            Assert.False(File.Exists(file));
            Assert.Equal(-1, Ui.Run(() => ui.Layouts.Items.IndexOf(name)));
        }
        finally
        {
            // File.Delete does not throw when the file is already gone, so this line is harmless
            // after the delete step has passed.
            File.Delete(file);
            // The project manager is floated back and both windows are hidden, so later tests
            // start without them docked.
            Ui.Run(() => { pm.ManualFloat(new TRect(40, 120, 260, 420)); pm.Hide(); watches.Hide(); qualara.Unit.CurrentLayout = ""; });
        }
    }

    [Fact]
    public void IdeOptionsColourIsKeptInTheSettings()
    {
        var ui = Ui.Start();
        string settings = mUtils.Unit.EXEDIR + "settings.txt";
        // settings.txt is kept as bytes and written back afterwards, or deleted if it did not
        // exist before.
        byte[] saved = File.Exists(settings) ? File.ReadAllBytes(settings) : null;
        try
        {
            Ui.When(mideoptions.Unit.IDEOptions, f =>
            {
                f.Element.ItemIndex = 0;
                // ElementChange and ColorChange are called by hand after each assignment; the
                // assertions show that element 0 is the one whose colour goes to fontComment.
                f.ElementChange(f.Element);
                f.Color.Selected = TColor.clFuchsia;
                f.ColorChange(f.Color);
                f.BitBtn1.PerformClick();
            });
            Ui.Run(() => ui.Options2Click(ui));
            Assert.Equal(TColor.clFuchsia, Ui.Run(() => qualara.Unit.fontComment.Color));
            Ui.Run(() =>
            {
                // The colour is saved, reset to black and then loaded again; fuchsia coming back
                // shows that it went through settings.txt.
                ui.SaveUISettings();
                qualara.Unit.fontComment.Color = TColor.clBlack;
                ui.LoadUISettings();
            });
            Assert.Equal(TColor.clFuchsia, Ui.Run(() => qualara.Unit.fontComment.Color));
        }
        finally
        {
            if (saved != null) File.WriteAllBytes(settings, saved); else File.Delete(settings);
            // Reloading applies the restored settings to the running IDE.
            Ui.Run(() => ui.LoadUISettings());
        }
    }
}
