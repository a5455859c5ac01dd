/*
 * Shows the current project as a tree and edits the project from that tree. The code expects the
 * tree to hold a root node, Items[0], with three group children: the script at index 0, dialogs at
 * index 1 and support files at index 2. It indexes these nodes directly and never creates them.
 * Menu, double-click and key handlers change the project state shared in qualara.Unit (ScriptFile,
 * DialogFiles, SupportFiles, Breakpoints) and set Dirty. They then rebuild the affected group with
 * SetScript, SetDialogs or SetSupport, so the tree always mirrors those lists.
 */
using System;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.ShellAPI;
using Borland.Vcl.Types;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.Windows;

using mUtils;
using qualara;
using madddialog;
namespace mproject
{
    public class TProject : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.ComCtrls.TTreeView Tree;
        public Borland.Vcl.Controls.TImageList ImageList;
        /// <summary>
        /// Expand(false) opens only the root, showing the three groups without expanding their
        /// children.
        /// </summary>
        public void FormCreate(object Sender)
        {
            Tree.Items[0].Expand(false);
        }
        /// <summary>
        /// While the form is docked (HostDockSite is set), closing is refused by setting caNone, so
        /// the panel stays in its host; a floating form closes normally.
        /// </summary>
        public void FormClose(object Sender, ref TCloseAction Action)
        {
            if (!Object.Equals(this.HostDockSite, null))
                Action = TCloseAction.caNone;
        }

        public TPopupMenu PopupMenu;
        public TMenuItem SaveProjectAs1;
        public TMenuItem N1;
        public TMenuItem SaveScriptAs1;
        public TMenuItem ChangeScript1;
        public TMenuItem N2;
        public TMenuItem AddDialogstoProject1;
        public TMenuItem RemoveDialog1;
        public TOpenDialog OpenDialog;
        public TSaveDialog SaveDialog;
        public TMenuItem N3;
        public TMenuItem AddFilestoProject1;
        public TMenuItem RemoveFiles1;
        public TMenuItem ProjectOptions1;
        public TOpenDialog OpenDialogSupport;

        public TProject(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Every group-specific item is disabled first and then re-enabled from the selection, so
        /// the menu never keeps a state from an earlier popup. ProjectOptions1 is not touched here.
        /// For example, selecting a dialog node under Items[0][1] fails the direct tests but
        /// matches the parent test, enabling Add and Remove Dialog. Selecting the root enables only
        /// Save Project As.
        /// </summary>
        public void PopupMenuPopup(object Sender)
        {
            SaveProjectAs1.Enabled = false;
            SaveScriptAs1.Enabled = false;
            ChangeScript1.Enabled = false;
            AddDialogstoProject1.Enabled = false;
            RemoveDialog1.Enabled = false;
            AddFilestoProject1.Enabled = false;
            RemoveFiles1.Enabled = false;
            if (!Object.Equals(Tree.Selected, null)) 
            {
                if (Object.Equals(Tree.Selected, Tree.Items[0])) 
                    SaveProjectAs1.Enabled = true;
                if (Object.Equals(Tree.Selected, Tree.Items[0][0])) 
                {
                    SaveScriptAs1.Enabled = true;
                    ChangeScript1.Enabled = true;
                }
                if (Object.Equals(Tree.Selected, Tree.Items[0][1])) 
                {
                    AddDialogstoProject1.Enabled = true;
                    RemoveDialog1.Enabled = true;
                }
                if (Object.Equals(Tree.Selected, Tree.Items[0][2])) 
                {
                    AddFilestoProject1.Enabled = true;
                    RemoveFiles1.Enabled = true;
                }
                // Parent is checked because the root node has none; the group nodes' parent is the
                // root, which matches none of these tests.
                if (!Object.Equals(Tree.Selected.Parent, null)) 
                {
                    if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][0])) 
                    {
                        SaveScriptAs1.Enabled = true;
                        ChangeScript1.Enabled = true;
                    }
                    if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][1])) 
                    {
                        AddDialogstoProject1.Enabled = true;
                        RemoveDialog1.Enabled = true;
                    }
                    if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][2])) 
                    {
                        AddFilestoProject1.Enabled = true;
                        RemoveFiles1.Enabled = true;
                    }
                }
            }
        }

        public void SaveProjectAs1Click(object Sender)
            { qualara.Unit.ui.SaveProjectAs1Click(this); }
        public void SaveScriptAs1Click(object Sender)
        {
            // Only the new script name is recorded and the project marked dirty;
            // AdjustUIProjectChanged then refreshes the UI.
            if (SaveDialog.Execute()) 
            {
                qualara.Unit.ScriptFile =  SaveDialog.FileName;
                qualara.Unit.Dirty = true;
                qualara.Unit.ui.AdjustUIProjectChanged();
            }
        }
        public void ChangeScript1Click(object Sender)
        {
            int i;

            if (OpenDialog.Execute()) 
            {
                qualara.Unit.ScriptFile = OpenDialog.FileName;
                // When the script sits in the project's own folder, only its file name is kept, so
                // the project refers to it relatively. Example: project C:\P\demo.prj and script
                // C:\P\run.mia give "run.mia"; C:\Q\run.mia stays a full path. The comparison is
                // upper-cased, so folder case does not matter.
                if (Borland.Vcl.SysUtils.Unit.UpperCase(mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(qualara.Unit.ScriptFile)))
                        == Borland.Vcl.SysUtils.Unit.UpperCase(mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(qualara.Unit.CurrentProjectName)))) 
                    qualara.Unit.ScriptFile = Borland.Vcl.SysUtils.Unit.ExtractFileName(qualara.Unit.ScriptFile);
                qualara.Unit.Dirty = true;
                // The old script structures are cleared before loading. The script file holds the
                // comment and fetch entries but not the breakpoints (they are kept in the project
                // file), so one empty breakpoint entry is added for each loaded script item,
                // keeping that list the same length as Script.Items.
                qualara.Unit.ui.ClearScriptStructsOnly();
                qualara.Unit.ui.LoadScript(qualara.Unit.ScriptFile);
                qualara.Unit.ui.AdjustUIProjectChanged();
                // The item count is read once after loading; a script with 3 items adds 3 empty
                // strings.
                i = 1;
                int ScriptItemCount = qualara.Unit.ui.Script.Items.Count;
                for (;i <= ScriptItemCount; ++i)
                {
                    qualara.Unit.Breakpoints.Add("");
                }
            }
        }
        /// <summary>
        /// Only nodes directly under a group react; the root and the group nodes themselves are
        /// ignored. A script node switches the main tab set to index 1. A dialog node starts
        /// interop\miaui.exe from EXEDIR, passing the quoted PROJDIR path of "&lt;name&gt;.dfm"
        /// with PROJDIR as working folder. A support file is opened by the shell with whatever
        /// program is associated with it.
        /// </summary>
        public void TreeDblClick(object Sender)
        {
            if (!Object.Equals(Tree.Selected, null) && 
                           !Object.Equals(Tree.Selected.Parent, null)) 
            {
                if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][0])) 
                    qualara.Unit.ui.TabSet.TabIndex = 1;
                if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][1])) 
                    Borland.Vcl.ShellAPI.Unit.ShellExecute( this.Handle,
                        "open", mUtils.Unit.EXEDIR + "interop\\miaui.exe",
                        "\"" + mUtils.Unit.PROJDIR + 
                        Tree.Selected.Text + ".dfm" +
                        "\"", 
                         "\"" + mUtils.Unit.PROJDIR  + 
                        "\"", Borland.Vcl.Windows.Unit.SW_SHOW);
                if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][2])) 
                    Borland.Vcl.ShellAPI.Unit.ShellExecute(this.Handle, "open",
                        "\"" + mUtils.Unit.PROJDIR + Tree.Selected.Text + "\"", "",
                        "\"" + mUtils.Unit.PROJDIR + "\"", Borland.Vcl.Windows.Unit.SW_SHOW);
            }

        }
        /// <summary>
        /// The dialog is shown modally; the tree is not refreshed here.
        /// </summary>
        public void AddDialogstoProject1Click(object Sender)
            { madddialog.Unit.AddDialog.ShowModal(); }
        /// <summary>
        /// Each dialog is stored in DialogFiles as two entries, "&lt;name&gt;.dfm" and
        /// "&lt;name&gt;.dfm.miaf", so both are removed for each selected node. The tree itself is
        /// only rebuilt afterwards by SetDialogs.
        /// </summary>
        public void RemoveDialog1Click(object Sender)
        {
            int i;
            int Answer = 0;

            if (!Object.Equals(Tree.Selected, null))
            {
                // Yes removes the entries and deletes the files from PROJDIR, No removes only the
                // entries, and Cancel leaves everything unchanged; Answer stays 0 when nothing is
                // selected, so no file is deleted.
                Answer = Borland.Vcl.Forms.Unit.Application.MessageBox("Do you wish to delete removed dialogs from your project folder?",
                        Borland.Vcl.Forms.Unit.Application.Title, Borland.Vcl.Windows.Unit.MB_YESNOCANCEL + Borland.Vcl.Windows.Unit.MB_ICONQUESTION);
                if (Answer == Borland.Vcl.Windows.Unit.IDCANCEL) 
                    return;
            }
            // Every tree node is scanned, so with several nodes selected, every selected dialog is
            // removed; selected nodes in other groups fail the parent test and are skipped.
            i = Tree.Items.Count;
            for (;i >= 1; --i)
            {
                if (Tree.Items[i - 1].Selected && 
                        !Object.Equals(Tree.Items[i - 1].Parent, null) && 
                        Object.Equals(Tree.Items[i - 1].Parent, Tree.Items[0][1])) 
                {
                    qualara.Unit.DialogFiles.Delete(qualara.Unit.DialogFiles.IndexOf(Tree.Items[i - 1].Text + ".dfm"));
                    qualara.Unit.DialogFiles.Delete(qualara.Unit.DialogFiles.IndexOf(Tree.Items[i - 1].Text + ".dfm.miaf"));
                    if (Answer == Borland.Vcl.Windows.Unit.IDYES) 
                    {
                        Borland.Vcl.SysUtils.Unit.DeleteFile(mUtils.Unit.PROJDIR + Tree.Items[i-1].Text + ".dfm");
                        Borland.Vcl.SysUtils.Unit.DeleteFile(mUtils.Unit.PROJDIR + Tree.Items[i-1].Text + ".dfm.miaf");
                    }
                }
            }
            // The project is marked dirty and the dialog group rebuilt even when no node matched.
            qualara.Unit.Dirty = true;
            SetDialogs(qualara.Unit.DialogFiles);
        }
        public void ProjectOptions1Click(object Sender)
            { qualara.Unit.ui.Options1Click(this); }
        /// <summary>
        /// Each chosen file is copied, overwriting any file of the same name, into the project's
        /// folder, or into EXEDIR while the project has no name. Only its file name is added to
        /// SupportFiles. Example: picking D:\x\notes.txt for project C:\P\demo.prj copies it to
        /// C:\P\notes.txt and adds "notes.txt". Picking the same file again adds a second entry.
        /// </summary>
        public void AddFilestoProject1Click(object Sender)
        {
            int i;
            int j;
            string FromDir;
            if (OpenDialogSupport.Execute()) 
            {
                if (Borland.Delphi.System.Unit.CompareStrings(qualara.Unit.CurrentProjectName, "") == 0) 
                    FromDir = mUtils.Unit.EXEDIR;
                else
                    FromDir = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(qualara.Unit.CurrentProjectName));
                i = 1;
                j = OpenDialogSupport.Files.Count;
                for (;i <= j; ++i)
                {
                    Borland.Vcl.Windows.Unit.CopyFile(OpenDialogSupport.Files.get_Strings(i - 1), FromDir + Borland.Vcl.SysUtils.Unit.ExtractFileName(OpenDialogSupport.Files.get_Strings(i - 1)), false);
                    qualara.Unit.SupportFiles.Add(Borland.Vcl.SysUtils.Unit.ExtractFileName(OpenDialogSupport.Files.get_Strings(i - 1)));
                }
                qualara.Unit.Dirty = true;
                // The refresh goes through the global mproject.Unit.Project instance rather than
                // this form.
                mproject.Unit.Project.SetSupport(qualara.Unit.SupportFiles);
            }
        }
        /// <summary>
        /// Works like RemoveDialog1Click, except that each support file is a single SupportFiles
        /// entry named by the node text itself. Files are deleted from PROJDIR only on Yes.
        /// </summary>
        public void RemoveFiles1Click(object Sender)
        {
            int i;
            int Answer = 0;

            if (!Object.Equals(Tree.Selected, null)) 
            {
                Answer = Borland.Vcl.Forms.Unit.Application.MessageBox("Do you wish to delete removed files from your project folder?",
                         Borland.Vcl.Forms.Unit.Application.Title, Borland.Vcl.Windows.Unit.MB_YESNOCANCEL + Borland.Vcl.Windows.Unit.MB_ICONQUESTION);
                if (Answer == Borland.Vcl.Windows.Unit.IDCANCEL) 
                    return;
            }
            i = Tree.Items.Count;
            for (;i >= 1; --i)
            {
                if (Tree.Items[i - 1].Selected && 
                        !Object.Equals(Tree.Items[i - 1].Parent, null) && 
                        Object.Equals(Tree.Items[i - 1].Parent, Tree.Items[0][2])) 
                {
                    qualara.Unit.SupportFiles.Delete(qualara.Unit.SupportFiles.IndexOf(Tree.Items[i-1].Text));
                    if (Answer == Borland.Vcl.Windows.Unit.IDYES) 
                        Borland.Vcl.SysUtils.Unit.DeleteFile(mUtils.Unit.PROJDIR + Tree.Items[i-1].Text);
                }
            }
            qualara.Unit.Dirty = true;
            SetSupport(qualara.Unit.SupportFiles);
        }
        /// <summary>
        /// The key codes are Windows virtual keys: 13 is Enter, 45 is Insert and 46 is Delete.
        /// Enter behaves like a double-click. Insert adds to a group when either the group node or
        /// one of its children is selected. Delete removes only when a child node is selected. The
        /// root is ignored because it has no parent.
        /// </summary>
        public void TreeKeyUp(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (Key == 13) 
                TreeDblClick(this);
            else
                if (!Object.Equals(Tree.Selected, null) && 
                           !Object.Equals(Tree.Selected.Parent, null)) 
                {
                    if (Object.Equals(Tree.Selected, Tree.Items[0][1]) && 
                                Key == 45) 
                        AddDialogstoProject1Click(this);
                    if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][1]) && 
                               Key == 45) 
                        AddDialogstoProject1Click(this);
                    if (Object.Equals(Tree.Selected, Tree.Items[0][2]) && 
                               Key == 45)
                        AddFilestoProject1Click(this);
                    if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][2]) && 
                               Key == 45)
                        AddFilestoProject1Click(this);
                    if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][1]) && 
                               Key == 46)
                        RemoveDialog1Click(this);
                    if (Object.Equals(Tree.Selected.Parent, Tree.Items[0][2]) && 
                               Key == 46)
                        RemoveFiles1Click(this);
                }
        }

        /// <summary>
        /// Only the children of the three groups are removed; the root, its text and the group
        /// nodes remain.
        /// </summary>
        public void Clear()
        {
            Tree.Items[0][0].DeleteChildren();
            Tree.Items[0][1].DeleteChildren();
            Tree.Items[0][2].DeleteChildren();
        }
        /// <summary>
        /// An empty name shows as "untitled"; the root text is ExtractFileNameOnly of the name.
        /// </summary>
        public void SetProject(string Name)
        {
            if (Borland.Delphi.System.Unit.CompareStrings(Name, "") == 0) 
                Name = "untitled";
            Tree.Items[0].Text = mUtils.Unit.ExtractFileNameOnly(Name);
        }
        /// <summary>
        /// The script group always ends with exactly one child, image 4; an empty name shows as
        /// ExtractFileNameOnly of "untitled.mia".
        /// </summary>
        public void SetScript(string FileName)
        {
            if (Borland.Delphi.System.Unit.CompareStrings(FileName, "") == 0) 
                FileName = "untitled.mia";
            Tree.Items[0][0].DeleteChildren();
            TTreeNode Node =
                Tree.Items.AddChild(Tree.Items[0][0], mUtils.Unit.ExtractFileNameOnly(FileName));
            Node.ImageIndex = 4;
            Node.SelectedIndex = 4;
            Tree.Items[0][0].Expand(false);
        }
        /// <summary>
        /// Entries containing ".miaf" anywhere are skipped (Pos returns 0 when absent), so each
        /// dialog pair yields one node. Example: "form1.dfm" and "form1.dfm.miaf" give a single
        /// node named from "form1.dfm". Existing children are cleared first, so repeated calls do
        /// not duplicate nodes.
        /// </summary>
        public void SetDialogs(Borland.Vcl.Classes.TStrings List)
        {
            int i;
            TTreeNode Node;

            Tree.Items[0][1].DeleteChildren();
            i = 1;
            int EntryCount = List.Count;
            for (;i <= EntryCount; ++i)
            {
                if (Borland.Delphi.System.Unit.Pos(".miaf", List.get_Strings(i - 1)) == 0) 
                {
                    Node = Tree.Items.AddChild(Tree.Items[0][1], mUtils.Unit.ExtractFileNameOnly(List.get_Strings(i - 1)));
                    Node.ImageIndex = 5;
                    Node.SelectedIndex = 5;
                }
            }
            Tree.Items[0][1].Expand(false);
        }
        /// <summary>
        /// The group is rebuilt from scratch with one node per entry, image 6, labelled with the
        /// file-name part only, so an entry holding a full path still shows just its name.
        /// </summary>
        public void SetSupport(Borland.Vcl.Classes.TStrings List)
        {
            int i;
            TTreeNode Node;

            Tree.Items[0][2].DeleteChildren();
            i = 1;
            int EntryCount = List.Count;
            for (;i <= EntryCount; ++i)
            {
                Node = Tree.Items.AddChild(Tree.Items[0][2], Borland.Vcl.SysUtils.Unit.ExtractFileName(List.get_Strings(i - 1)));
                Node.ImageIndex = 6;
                Node.SelectedIndex = 6;
            }
            Tree.Items[0][2].Expand(false);
        }
    }
}
