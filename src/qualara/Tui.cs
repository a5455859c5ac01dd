/*
 * Runs the main window of a VCL script editor: menu and toolbar commands, dragging entries from
 * the Actions list into the Script list, cut, copy, paste and delete of script lines, and
 * owner-drawing of each line. Shared state lives in static members of Unit rather than in instance
 * fields. FormCreate allocates the fonts and string lists the other handlers read, and FormDestroy
 * frees them, so no handler may run before the first or after the second. Each script line has one
 * entry at the same index in several parallel lists (ScriptTypes, ScriptReferences, RenderCache,
 * ScriptComments, ScriptFetches, Breakpoints, IndentHash), and the editing handlers keep these
 * aligned before redrawing through the Render methods. Closing the window, exiting and opening a
 * project all pass through IsSafeToCloseProject first.
 */
using System;

using mUtils;

namespace qualara
{
    public partial class Tui : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.Menus.TMainMenu MainMenu;
        public Borland.Vcl.Menus.TMenuItem File1;
        public Borland.Vcl.Menus.TMenuItem Exit1;
        public Borland.Vcl.Menus.TMenuItem Help1;
        public Borland.Vcl.Menus.TMenuItem About1;
        public Borland.Vcl.Menus.TMenuItem NewProject1;
        public Borland.Vcl.Menus.TMenuItem SaveProject1;
        public Borland.Vcl.Menus.TMenuItem SaveProjectAs1;
        public Borland.Vcl.Menus.TMenuItem N1;
        public Borland.Vcl.Controls.TImageList ImageList;
        public Borland.Vcl.Dialogs.TOpenDialog OpenProject;
        public Borland.Vcl.Dialogs.TSaveDialog SaveProject;
        public Borland.Vcl.Menus.TMenuItem OpenProject1;
        public Borland.Vcl.Menus.TMenuItem Edit1;
        public Borland.Vcl.Menus.TMenuItem Cut1;
        public Borland.Vcl.Menus.TMenuItem Copy1;
        public Borland.Vcl.Menus.TMenuItem Paste1;
        public Borland.Vcl.Menus.TMenuItem Delete1;
        public Borland.Vcl.Menus.TMenuItem N2;
        public Borland.Vcl.Menus.TMenuItem EditAction1;
        public Borland.Vcl.Menus.TMenuItem Project1;
        public Borland.Vcl.Menus.TMenuItem Compile1;
        public Borland.Vcl.Menus.TMenuItem Build1;
        public Borland.Vcl.Menus.TMenuItem N3;
        public Borland.Vcl.Menus.TMenuItem Options1;
        public Borland.Vcl.Menus.TMenuItem View1;
        public Borland.Vcl.Menus.TMenuItem Visual1;
        public Borland.Vcl.Menus.TMenuItem Code1;
        public Borland.Vcl.Menus.TMenuItem Run1;
        public Borland.Vcl.Menus.TMenuItem Run2;
        public Borland.Vcl.Menus.TMenuItem RunwithoutDebugging1;
        public Borland.Vcl.Menus.TMenuItem N4;
        public Borland.Vcl.Menus.TMenuItem Step1;
        public Borland.Vcl.Menus.TMenuItem Reset1;
        public Borland.Vcl.Menus.TMenuItem N5;
        public Borland.Vcl.Menus.TMenuItem AddWatch1;
        public Borland.Vcl.Menus.TMenuItem N6;
        public Borland.Vcl.Menus.TMenuItem Watches1;
        public Borland.Vcl.Menus.TMenuItem AddBreakpoint1;
        public Borland.Vcl.ExtCtrls.TPanel MasterPanel;
        /// <summary>
        /// Holds two pages addressed by name, "Visual" and "Code". TabSetChange, Visual1Click and
        /// Code1Click switch between them by those strings, so renaming a page means changing those
        /// handlers too.
        /// </summary>
        public Borland.Vcl.ExtCtrls.TNotebook Notebook;
        public Borland.Vcl.StdCtrls.TLabel Label3;
        public Borland.Vcl.ExtCtrls.TSplitter EditSplitter;
        public Borland.Vcl.ExtCtrls.TPanel actions_panel;
        public Borland.Vcl.StdCtrls.TLabel Label1;
        /// <summary>
        /// Source list for dragging actions into Script. Its item order also drives colouring in
        /// ScriptDrawItem: any action listed after the "-----------oOo-----------" separator entry
        /// is drawn in the plug-in font.
        /// </summary>
        public Borland.Vcl.StdCtrls.TListBox Actions;
        public Borland.Vcl.ExtCtrls.TPanel script_panel;
        public Borland.Vcl.StdCtrls.TLabel Label2;
        public Borland.Vcl.ComCtrls.TCoolBar CoolBar;
        public Borland.Vcl.ComCtrls.TToolBar ToolBar;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton2;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton3;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton4;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton5;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton6;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton7;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton1;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton8;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton9;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton10;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton11;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton12;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton13;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton14;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton15;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton16;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton17;
        public Borland.Vcl.Menus.TMenuItem ProjectManager1;
        /// <summary>
        /// Tab 0 stands for the Visual page and any other tab for the Code page. The View menu
        /// handlers set TabIndex themselves so the tab and the page stay in step.
        /// </summary>
        public Borland.Vcl.Tabs.TTabSet TabSet;
        public Borland.Vcl.ComCtrls.TToolBar ToolBar1;
        public Borland.Vcl.ExtCtrls.TPanel LeftDockPanel;
        public Borland.Vcl.ExtCtrls.TPanel RightDockPanel;
        public Borland.Vcl.ExtCtrls.TSplitter SplitterLeft;
        public Borland.Vcl.ExtCtrls.TSplitter SplitterRight;
        public Borland.Vcl.ExtCtrls.TSplitter SplitterBottom;
        public Borland.Vcl.ExtCtrls.TPanel BottomDockPanel;
        public Borland.Vcl.ComCtrls.TToolBar ToolBar3;
        public Borland.Vcl.StdCtrls.TComboBox Layouts;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton18;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton20;
        public Borland.Vcl.Menus.TMenuItem Layouts1;
        public Borland.Vcl.Menus.TMenuItem SaveCurrentLayout1;
        public Borland.Vcl.Menus.TMenuItem Delete2;
        public Borland.Vcl.Menus.TPopupMenu ScriptPopup;
        public Borland.Vcl.Menus.TMenuItem Cut2;
        public Borland.Vcl.Menus.TMenuItem Copy2;
        public Borland.Vcl.Menus.TMenuItem Paste2;
        public Borland.Vcl.Menus.TMenuItem Delete3;
        public Borland.Vcl.Menus.TMenuItem N7;
        public Borland.Vcl.Menus.TMenuItem MoveUo1;
        public Borland.Vcl.Menus.TMenuItem MoveDown1;
        public Borland.Vcl.Menus.TMenuItem N8;
        public Borland.Vcl.Menus.TMenuItem CommentOutIn1;
        public Borland.Vcl.Menus.TMenuItem N9;
        public Borland.Vcl.Menus.TMenuItem MoveUo2;
        public Borland.Vcl.Menus.TMenuItem MoveDown2;
        public Borland.Vcl.Menus.TMenuItem N10;
        public Borland.Vcl.Menus.TMenuItem CommentOutIn2;
        public Borland.Vcl.Menus.TMenuItem ools1;
        public Borland.Vcl.Menus.TMenuItem OpenBuildFolde1;
        public Borland.Vcl.Menus.TMenuItem StartDialogEditor1;
        public Borland.Vcl.Menus.TMenuItem N11;
        public Borland.Vcl.Menus.TMenuItem PlugIns1;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton19;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton21;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton22;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton23;
        public Borland.Vcl.Dialogs.TFindDialog FindDialog;
        public Borland.Vcl.Menus.TMenuItem Find1;
        public Borland.Vcl.Menus.TMenuItem N12;
        /// <summary>
        /// Owner-drawn list of script lines. The item at each index pairs with the entries at the
        /// same index in the per-line Unit lists, and ScriptDrawItem paints it only while
        /// IndentHash has exactly one entry per item.
        /// </summary>
        public Borland.Vcl.StdCtrls.TListBox Script;
        public Borland.Vcl.Menus.TMenuItem N13;
        public Borland.Vcl.Menus.TMenuItem DialogSampler1;
        public Borland.Vcl.Menus.TMenuItem Classic1;
        public Borland.Vcl.Menus.TMenuItem Modern1;
        public Borland.Vcl.Menus.TMenuItem Attractive1;
        public Borland.Vcl.Menus.TMenuItem Impact1;
        public Borland.Vcl.Menus.TMenuItem ProjectWizard1;
        public Borland.Vcl.Menus.TMenuItem Win32Application1;
        public Borland.Vcl.Menus.TMenuItem NETApplication1;
        public Borland.Vcl.Menus.TMenuItem N14;
        public Borland.Vcl.Menus.TMenuItem Other1;
        public Borland.Vcl.ComCtrls.TToolButton ToolButton24;
        public Borland.Vcl.ExtCtrls.TTimer NewShowTimer;
        public Borland.Vcl.Menus.TMenuItem itaniumDialogSampler1;
        public Borland.Vcl.Menus.TMenuItem Feedback1;
        public Borland.Vcl.Menus.TMenuItem N15;
        public Borland.Vcl.Menus.TMenuItem Options2;
        public Borland.Vcl.Menus.TMenuItem EmeraldDialogSampler1;
        public Borland.Vcl.Menus.TMenuItem BatchBuild1;
        public Borland.Vcl.ExtCtrls.TTimer TimerMaximize;
        public Borland.Vcl.Menus.TMenuItem Reopen;
        public Borland.Vcl.Menus.TMenuItem N16;
        public Borland.Vcl.Menus.TMenuItem Contents1;
        public Borland.Vcl.Menus.TMenuItem StartTranslator1;
        public Borland.Vcl.Menus.TMenuItem N17;
        public Borland.Vcl.Menus.TMenuItem Licensing1;
        public Borland.Vcl.Menus.TMenuItem InstallAwareontheWeb1;

        /// <summary>
        /// Ends the application only when IsSafeToCloseProject agrees, keeping the IDE's settings as
        /// closing the window does (Terminate runs no OnClose). Otherwise the window stays open with
        /// the project untouched.
        /// </summary>
        public void Exit1Click(object Sender) {
            if ( IsSafeToCloseProject() ) { SaveUISettings(); Borland.Vcl.Forms.Unit.Application.Terminate(); }
        }

        /// <summary>
        /// Shows the about form modally, so control returns here only after that form closes.
        /// </summary>
        public void About1Click(object Sender) => mabout.Unit.about.ShowModal();
        /// <summary>
        /// Always allows the change. Tab 0 shows the Visual page, and tab 1 or any higher index
        /// shows the Code page.
        /// </summary>
        public void TabSetChange(object Sender, int NewTab, ref bool AllowChange) {
            AllowChange = true;
            if ( NewTab == 0 ) Notebook.ActivePage = "Visual";
            else Notebook.ActivePage = "Code";
        }

        /// <summary>
        /// Accepts only drags that start in the Actions list, and while hovering selects the line
        /// under the cursor to show the drop point. With Existing false, ItemAtPos gives the item
        /// count for a point below the last line, so hovering in the empty space below selects the
        /// append position.
        /// </summary>
        public void ScriptDragOver(object Sender, object Source, int X, int Y, Borland.Vcl.Controls.TDragState State, ref bool Accept) {
            Accept = object.Equals(Source, Actions);
            if ( Accept ) {
                Borland.Vcl.Types.TPoint point = new Borland.Vcl.Types.TPoint();
                point.X = X;
                point.Y = Y;
                Script.ItemIndex = Script.ItemAtPos(point, false);
            }
        }

        /// <summary>
        /// Takes the text of the item currently selected in Actions, not a value carried by the
        /// drag. It asks RenderInsertScript to put that text at the line under the drop point,
        /// where a drop below the last line gives the item count and so appends. The drop line is
        /// selected only when RenderInsertScript returns true; otherwise the selection left by
        /// ScriptDragOver stays.
        /// </summary>
        public void ScriptDragDrop(object Sender, object Source, int X, int Y) {
            Borland.Vcl.Types.TPoint point = new Borland.Vcl.Types.TPoint();
            point.X = X;
            point.Y = Y;
            if ( RenderInsertScript(Actions.Items.get_Strings(Actions.ItemIndex), Script.ItemAtPos(point, false)) ) Script.ItemIndex = Script.ItemAtPos(point, false);
        }

        public void NewProject1Click(object Sender) { }
        /// <summary>
        /// Creates the shared Unit state that every other handler reads. It must run before any of
        /// them, and FormDestroy releases the same objects.
        /// </summary>
        public void FormCreate(object Sender) {
            Unit.fontComment = new Borland.Vcl.Graphics.TFont();
            Unit.fontStatement = new Borland.Vcl.Graphics.TFont();
            Unit.fontLabel = new Borland.Vcl.Graphics.TFont();
            Unit.fontFlowControl = new Borland.Vcl.Graphics.TFont();
            Unit.fontDirective = new Borland.Vcl.Graphics.TFont();
            Unit.fontPlugIn = new Borland.Vcl.Graphics.TFont();
            Unit.fontWindowsInstaller = new Borland.Vcl.Graphics.TFont();
            Unit.fontModifySystem = new Borland.Vcl.Graphics.TFont();
            Unit.fontLine = new Borland.Vcl.Graphics.TFont();

            // RenderCache, ScriptComments, ScriptTypes, ScriptReferences, ScriptFetches and,
            // further down, Breakpoints keep one entry per script line at matching indices, as
            // Paste1Click shows when it inserts into each at once. IndentHash holds each line's
            // indent in pixels as a number string, which ScriptDrawItem reads with StrToInt.
            Unit.RenderCache = new Borland.Vcl.Classes.TStringList();
            Unit.IndentHash = new Borland.Vcl.Classes.TStringList();
            Unit.ScriptComments = new Borland.Vcl.Classes.TStringList();
            Unit.ScriptTypes = new Borland.Vcl.Classes.TStringList();
            Unit.ScriptReferences = new Borland.Vcl.Classes.TStringList();
            Unit.ScriptFetches = new Borland.Vcl.Classes.TStringList();
            Unit.ProhibitedScriptFetches = new Borland.Vcl.Classes.TStringList();
            Unit.Comments = new Borland.Vcl.Classes.TStringList();
            Unit.DefComponent = new Borland.Vcl.Classes.TStringList();
            Unit.SetComponent = new Borland.Vcl.Classes.TStringList();
            Unit.GetComponent = new Borland.Vcl.Classes.TStringList();
            Unit.SetVariable = new Borland.Vcl.Classes.TStringList();
            Unit.CreateFolder = new Borland.Vcl.Classes.TStringList();
            Unit.xIf = new Borland.Vcl.Classes.TStringList();
            Unit.xMessageBox = new Borland.Vcl.Classes.TStringList();
            Unit.DisplayDialog = new Borland.Vcl.Classes.TStringList();
            Unit.ApplyChanges = new Borland.Vcl.Classes.TStringList();
            Unit.GetFolderLocation = new Borland.Vcl.Classes.TStringList();
            Unit.GetSystemSettings = new Borland.Vcl.Classes.TStringList();
            Unit.ConvertPath = new Borland.Vcl.Classes.TStringList();
            Unit.CheckVersion = new Borland.Vcl.Classes.TStringList();
            Unit.EditIni = new Borland.Vcl.Classes.TStringList();
            Unit.InstallFiles = new Borland.Vcl.Classes.TStringList();
            Unit.DoesExist = new Borland.Vcl.Classes.TStringList();
            Unit.RunProgram = new Borland.Vcl.Classes.TStringList();
            Unit.Short = new Borland.Vcl.Classes.TStringList();
            Unit.PlugIn = new Borland.Vcl.Classes.TStringList();
            Unit.ReadReg = new Borland.Vcl.Classes.TStringList();
            Unit.WriteReg = new Borland.Vcl.Classes.TStringList();
            Unit.DeleteFiles = new Borland.Vcl.Classes.TStringList();
            Unit.LocalFiles = new Borland.Vcl.Classes.TStringList();
            Unit.MediaBlock = new Borland.Vcl.Classes.TStringList();
            Unit.eLabel = new Borland.Vcl.Classes.TStringList();
            Unit.gLabel = new Borland.Vcl.Classes.TStringList();
            Unit.Maths = new Borland.Vcl.Classes.TStringList();
            Unit.ReadText = new Borland.Vcl.Classes.TStringList();
            Unit.WriteText = new Borland.Vcl.Classes.TStringList();
            Unit.GetINI = new Borland.Vcl.Classes.TStringList();

            // GlobalLists gathers every list created just above so FormDestroy can free them in
            // one loop. FormDestroy never frees a list created here but not added to GlobalLists,
            // so a new list needs both lines.
            Unit.GlobalLists = new Borland.Vcl.Classes.TList();
            Unit.GlobalLists.Add(Unit.Comments);
            Unit.GlobalLists.Add(Unit.SetVariable);
            Unit.GlobalLists.Add(Unit.xIf);
            Unit.GlobalLists.Add(Unit.xMessageBox);
            Unit.GlobalLists.Add(Unit.DisplayDialog);
            Unit.GlobalLists.Add(Unit.DefComponent);
            Unit.GlobalLists.Add(Unit.SetComponent);
            Unit.GlobalLists.Add(Unit.GetComponent);
            Unit.GlobalLists.Add(Unit.CreateFolder);
            Unit.GlobalLists.Add(Unit.ApplyChanges);
            Unit.GlobalLists.Add(Unit.ConvertPath);
            Unit.GlobalLists.Add(Unit.GetFolderLocation);
            Unit.GlobalLists.Add(Unit.GetSystemSettings);
            Unit.GlobalLists.Add(Unit.CheckVersion);
            Unit.GlobalLists.Add(Unit.EditIni);
            Unit.GlobalLists.Add(Unit.InstallFiles);
            Unit.GlobalLists.Add(Unit.DoesExist);
            Unit.GlobalLists.Add(Unit.RunProgram);
            Unit.GlobalLists.Add(Unit.Short);
            Unit.GlobalLists.Add(Unit.PlugIn);
            Unit.GlobalLists.Add(Unit.ReadReg);
            Unit.GlobalLists.Add(Unit.WriteReg);
            Unit.GlobalLists.Add(Unit.DeleteFiles);
            Unit.GlobalLists.Add(Unit.LocalFiles);
            Unit.GlobalLists.Add(Unit.MediaBlock);
            Unit.GlobalLists.Add(Unit.eLabel);
            Unit.GlobalLists.Add(Unit.gLabel);
            Unit.GlobalLists.Add(Unit.Maths);
            Unit.GlobalLists.Add(Unit.ReadText);
            Unit.GlobalLists.Add(Unit.WriteText);
            Unit.GlobalLists.Add(Unit.GetINI);

            Unit.MRUF = new Borland.Vcl.Classes.TStringList();
            Unit.DialogFiles = new Borland.Vcl.Classes.TStringList();
            // DialogFiles and SupportFiles are sorted, case-insensitive and ignore duplicates.
            // Adding "Setup.ini" and then "SETUP.INI" leaves one entry, and the list stays
            // alphabetical. Duplicates takes effect only on a sorted list, which is why Sorted is
            // set as well.
            Unit.DialogFiles.Duplicates = Borland.Vcl.Classes.TDuplicates.dupIgnore;
            Unit.DialogFiles.CaseSensitive = false;
            Unit.DialogFiles.Sorted = true;
            Unit.SupportFiles = new Borland.Vcl.Classes.TStringList();
            Unit.SupportFiles.Duplicates = Borland.Vcl.Classes.TDuplicates.dupIgnore;
            Unit.SupportFiles.CaseSensitive = false;
            Unit.SupportFiles.Sorted = true;

            Unit.CurrentProjectName = "";
            // A session starts with the project folder set to the executable's folder.
            // SaveProject1Click saves there until PROJDIR is changed.
            mUtils.Unit.PROJDIR = mUtils.Unit.EXEDIR;
            Unit.Dirty = false;
            Unit.Running = false;
            // Breakpoints is another per-line list. ScriptDrawItem draws the line number in red
            // for any line whose entry is not empty.
            Unit.Breakpoints = new Borland.Vcl.Classes.TStringList();
            Unit.VarWatches = new Borland.Vcl.Classes.TStringList();
            // OpaqueClipboard is the editor's own string-list clipboard for script lines.
            // Copy1Click fills it and Paste1Click reads it.
            Unit.OpaqueClipboard = new Borland.Vcl.Classes.TStringList();
        }

        /// <summary>
        /// Saves into the current PROJDIR. Saving under a new name or folder goes through
        /// SaveProjectAs1Click instead.
        /// </summary>
        public void SaveProject1Click(object Sender) => SaveExistingProject(mUtils.Unit.PROJDIR);
        public void SaveProjectAs1Click(object Sender) => SaveExistingProjectAs();
        public void OpenProject1Click(object Sender) {
            // The && short-circuits. The open dialog appears only after IsSafeToCloseProject
            // agrees, and LoadProject runs only if the dialog is confirmed, so cancelling the
            // dialog loads nothing.
            if ( IsSafeToCloseProject() && OpenProject.Execute() ) LoadProject(OpenProject.FileName);
        }

        /// <summary>
        /// Releases what FormCreate allocated. The fonts and unregistered lists are freed one by
        /// one, and the lists registered in GlobalLists are freed through the loop.
        /// </summary>
        public void FormDestroy(object Sender) {
            Unit.fontComment.Free();
            Unit.fontStatement.Free();
            Unit.fontLabel.Free();
            Unit.fontFlowControl.Free();
            Unit.fontDirective.Free();
            Unit.fontPlugIn.Free();
            Unit.fontWindowsInstaller.Free();
            Unit.fontModifySystem.Free();
            Unit.fontLine.Free();
            Unit.RenderCache.Free();
            Unit.IndentHash.Free();
            Unit.ScriptComments.Free();
            Unit.ScriptTypes.Free();
            Unit.ScriptReferences.Free();
            Unit.ScriptFetches.Free();
            Unit.ProhibitedScriptFetches.Free();
            // Each registered list is freed through TObjectHelper.Free because TList items come
            // back typed as object. The container itself is freed only after the loop, since the
            // loop reads from it.
            int listCount = Unit.GlobalLists.Count;
            for ( int i = 0; i < listCount; i++ ) {
                Borland.Delphi.System.TObjectHelper.Free(Unit.GlobalLists[i]);
            }
            Unit.GlobalLists.Free();
            Unit.OpaqueClipboard.Free();
            Unit.Breakpoints.Free();
            Unit.DialogFiles.Free();
            Unit.SupportFiles.Free();
            Unit.VarWatches.Free();
            Unit.MRUF.Free();
        }

        /// <summary>
        /// Uses the point saved by ScriptMouseUp, since this event carries no coordinates.
        /// ItemAtPos with Existing true returns -1 when the point is not on a line, so a
        /// double-click in the empty area below the last line does nothing.
        /// </summary>
        public void ScriptDblClick(object Sender) {
            if ( Script.ItemAtPos(Unit.LastCursorPos, true) != -1 ) RenderUpdateScript(Script.ItemAtPos(Unit.LastCursorPos, true));
        }

        /// <summary>
        /// Records where the button was released. ScriptDblClick reads this point in place of the
        /// coordinates its own event lacks.
        /// </summary>
        public void ScriptMouseUp(object Sender, Borland.Vcl.Controls.TMouseButton Button, Borland.Vcl.Classes.TShiftState Shift, int X, int Y) {
            Unit.LastCursorPos.X = X;
            Unit.LastCursorPos.Y = Y;
        }

        /// <summary>
        /// Runs when the window is asked to close. A false result keeps the window open, the same
        /// check Exit1Click makes before terminating.
        /// </summary>
        public void FormCloseQuery(object Sender, ref bool CanClose) {
            CanClose = IsSafeToCloseProject();
        }

        public void Delete1Click(object Sender) {
            if ( InDesigner() ) {
                int newIndex = Script.ItemIndex + 1;
                int itemCount = Script.Items.Count;
                for ( int i = 0; i < itemCount; i++ ) {
                    if ( Script[i] ) newIndex--;
                }
                // Deletes from the last line back to the first, so removing a line never shifts
                // the index of a set line not yet visited. Dirty is set only when at least one
                // line is removed.
                for ( int i = Script.Items.Count - 1; i >= 0; i-- ) {
                    if ( Script[i] ) {
                        Unit.Dirty = true;
                        RenderDeleteScript(i);
                    }
                }
                // After every line is removed nothing is selected. Otherwise newIndex is clamped
                // into range, and that line is made current and has its Script flag set.
                if ( Script.Items.Count != 0 ) {
                    if ( newIndex >= Script.Items.Count ) newIndex = Script.Items.Count - 1;
                    if ( newIndex < 0 ) newIndex = 0;
                    Script.ItemIndex = newIndex;
                    Script[Script.ItemIndex] = true;
                }
            }
        }

        public void Copy1Click(object Sender) {
            if ( InDesigner() ) {
                Unit.OpaqueClipboard.Clear();
                for ( int i = Script.Items.Count - 1; i >= 0; i-- ) {
                    if ( Script[i] ) {
                        Unit.OpaqueClipboard.Add(Unit.ScriptTypes.get_Strings(i));
                        Unit.OpaqueClipboard.Add(Unit.ScriptReferences.get_Strings(i));
                        RenderFunctionToClipboard(Unit.ScriptTypes.get_Strings(i), Unit.ScriptReferences.get_Strings(i), Unit.OpaqueClipboard);
                    }
                }
            }
        }

        /// <summary>
        /// Copies before deleting, because deletion removes the entries Copy1Click reads. Each of
        /// the two calls repeats the InDesigner check itself.
        /// </summary>
        public void Cut1Click(object Sender) {
            if ( InDesigner() ) {
                Copy1Click(this);
                Delete1Click(this);
            }
        }

        public void Paste1Click(object Sender) {
            if ( InDesigner() ) {
                // A non-empty clipboard marks the project as changed before anything is inserted.
                if ( Unit.OpaqueClipboard.Count != 0 ) Unit.Dirty = true;
                int position = 0;
                int pasted = 0;
                int insertAt = Script.ItemIndex;
                // With no line selected the block goes in after the last line.
                if ( insertAt == -1 ) insertAt = Script.Items.Count;
                // Each pass reads one record: its type at position, its reference at position + 1,
                // then the entries RenderFunctionFromClipboard consumes. That method returns how
                // many it consumed, so position moves on to the next record's type.
                while ( position < Unit.OpaqueClipboard.Count ) {
                    // insertAt is the line count when no line is selected, so the block still goes
                    // in by Insert and keeps its order. The append branch, for an insertAt of -1,
                    // appends to the other parallel lists too so every list keeps one entry per line.
                    if ( insertAt != -1 ) {
                        Unit.ScriptTypes.Insert(insertAt, Unit.OpaqueClipboard.get_Strings(position));
                        Unit.RenderCache.Insert(insertAt, "");
                        Unit.ScriptComments.Insert(insertAt, "");
                        Unit.ScriptFetches.Insert(insertAt, "");
                        Unit.Breakpoints.Insert(insertAt, "");
                    } else {
                        Unit.ScriptTypes.Add(Unit.OpaqueClipboard.get_Strings(position));
                        Unit.ScriptComments.Add("");
                        Unit.ScriptFetches.Add("");
                        Unit.Breakpoints.Add("");
                        Unit.RenderCache.Add("");
                    }
                    position++;
                    // The copied reference is replaced in the clipboard by a fresh GUID before
                    // use. Pasted lines therefore never share a reference with their source, and
                    // each later paste of the same clipboard creates new ones again.
                    Unit.OpaqueClipboard.set_Strings(position, mUtils.Unit.CreateGUID());
                    if ( insertAt != -1 ) Unit.ScriptReferences.Insert(insertAt, Unit.OpaqueClipboard.get_Strings(position));
                    else Unit.ScriptReferences.Add(Unit.OpaqueClipboard.get_Strings(position));
                    position++;
                    // A record with nothing after its reference ends the loop here. That line's
                    // type and reference are already inserted, but RenderFunctionFromClipboard is
                    // not called and the line is not counted in pasted.
                    if ( Unit.OpaqueClipboard.Count < position + 1 ) {
                        break;
                    }
                    // position - 2 and position - 1 point at the type and the fresh reference just
                    // inserted for this record.
                    int consumed = RenderFunctionFromClipboard(Unit.OpaqueClipboard.get_Strings(position - 2), Unit.OpaqueClipboard.get_Strings(position - 1), Unit.OpaqueClipboard);
                    position += consumed;
                    pasted++;
                }
                // The loop never extended IndentHash, so RehashIndents is called after
                // RenderScript. ScriptDrawItem paints nothing while IndentHash and the line count
                // differ.
                RenderScript();
                RehashIndents();
                // The new selection is the line after the pasted block. If that would fall past
                // the end, for instance when pasting after the last line, it becomes the last line:
                // insertAt 0 plus Count-1. A script still empty has no line to select.
                if ( insertAt + pasted >= Script.Items.Count ) {
                    insertAt = 0;
                    pasted = Script.Items.Count - 1;
                }
                Script.ItemIndex = insertAt + pasted;
                if ( Script.Items.Count != 0 ) Script[insertAt + pasted] = true;
            }
        }

        /// <summary>
        /// Paints one script line: its 1-based line number at the left edge, then its text offset
        /// by the indent from IndentHash, in a font chosen from the line's leading text. Nothing is
        /// painted while IndentHash and the item count differ, because the indent lookup by Index
        /// would not line up.
        /// </summary>
        public void ScriptDrawItem(Borland.Vcl.Controls.TWinControl Control, int Index, Borland.Vcl.Types.TRect Rect, Borland.Vcl.Windows.TOwnerDrawState State) {
            if ( Unit.IndentHash.Count == Script.Items.Count ) {
                int indent = Borland.Vcl.SysUtils.Unit.StrToInt(Unit.IndentHash.get_Strings(Index));
                Borland.Vcl.Graphics.TCanvas canvas = ((Borland.Vcl.StdCtrls.TListBox)Control).Canvas;
                canvas.FillRect(Rect);
                // An empty Breakpoints entry draws the number in the line font's colour. Any other
                // entry draws it in red with the same style.
                if ( Borland.Delphi.System.Unit.CompareStrings(Unit.Breakpoints.get_Strings(Index), "") == 0 ) {
                    canvas.Font.Color = Unit.fontLine.Color;
                    canvas.Font.Style = Unit.fontLine.Style;
                } else {
                    canvas.Font.Color = Borland.Vcl.Graphics.Unit.clRed;
                    canvas.Font.Style = Unit.fontLine.Style;
                }
                canvas.TextOut(Rect.Left + 2, Rect.Top, Borland.Vcl.SysUtils.Unit.IntToStr(Index + 1));
                canvas.Font.Style = default(Borland.Vcl.Graphics.TFontStyles);
                // Pos is 1-based, so a result of 1 means the text starts with the given prefix.
                // The tests run in order and the first match wins: comments first, then plug-in
                // actions, then the keyword prefixes, with the statement font for everything else.
                if ( Borland.Delphi.System.Unit.Pos("//", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontComment.Color;
                    canvas.Font.Style = Unit.fontComment.Style;
                } else if ( Actions.Items.IndexOf(Unit.ScriptTypes.get_Strings(Index)) > Actions.Items.IndexOf("-----------oOo-----------") ) {
                    canvas.Font.Color = Unit.fontPlugIn.Color;
                    canvas.Font.Style = Unit.fontPlugIn.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("IF", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontFlowControl.Color;
                    canvas.Font.Style = Unit.fontFlowControl.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("END", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontFlowControl.Color;
                    canvas.Font.Style = Unit.fontFlowControl.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("ELSE", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontFlowControl.Color;
                    canvas.Font.Style = Unit.fontFlowControl.Style;
                    // Moves an ELSE line one character width to the left, but only when its indent
                    // is more than two widths. With FontWidth 7, an indent of 28 becomes 21, while
                    // 14 is left as is.
                    if ( indent > Unit.FontWidth << 1 ) indent -= Unit.FontWidth;
                } else if ( Borland.Delphi.System.Unit.Pos("ELSE IF", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontFlowControl.Color;
                    canvas.Font.Style = Unit.fontFlowControl.Style;
                    if ( indent > Unit.FontWidth << 1 ) indent -= Unit.FontWidth;
                } else if ( Borland.Delphi.System.Unit.Pos("WIZARD LOOP", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontFlowControl.Color;
                    canvas.Font.Style = Unit.fontFlowControl.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("APPLY", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontModifySystem.Color;
                    canvas.Font.Style = Unit.fontModifySystem.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("TERMINATE", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontModifySystem.Color;
                    canvas.Font.Style = Unit.fontModifySystem.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("REBOOT", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontModifySystem.Color;
                    canvas.Font.Style = Unit.fontModifySystem.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("EDIT INI FILE", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontWindowsInstaller.Color;
                    canvas.Font.Style = Unit.fontWindowsInstaller.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("CREATE FOLDER", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontWindowsInstaller.Color;
                    canvas.Font.Style = Unit.fontWindowsInstaller.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("INSTALL FILES", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontWindowsInstaller.Color;
                    canvas.Font.Style = Unit.fontWindowsInstaller.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("CREATE SHORTCUT", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontWindowsInstaller.Color;
                    canvas.Font.Style = Unit.fontWindowsInstaller.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("DELETE FILES", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontWindowsInstaller.Color;
                    canvas.Font.Style = Unit.fontWindowsInstaller.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("COPY LOCAL FILES", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontWindowsInstaller.Color;
                    canvas.Font.Style = Unit.fontWindowsInstaller.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("MOVE LOCAL FILES", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontWindowsInstaller.Color;
                    canvas.Font.Style = Unit.fontWindowsInstaller.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("WRITE REGISTRY", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontWindowsInstaller.Color;
                    canvas.Font.Style = Unit.fontWindowsInstaller.Style;
                } else if ( Borland.Delphi.System.Unit.Pos("[DEFINE WEB MEDIA", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontDirective.Color;
                    canvas.Font.Style = Unit.fontDirective.Style;
                    // Directive lines ignore IndentHash and always sit at two character widths,
                    // whatever indent their entry holds.
                    indent = Unit.FontWidth << 1;
                } else if ( Borland.Delphi.System.Unit.Pos("[OFFLINE CONTENT", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontDirective.Color;
                    canvas.Font.Style = Unit.fontDirective.Style;
                    indent = Unit.FontWidth << 1;
                } else if ( Borland.Delphi.System.Unit.Pos("LABEL: ", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontLabel.Color;
                    canvas.Font.Style = Unit.fontLabel.Style;
                    // Labels take the same fixed two-width indent as directives, ignoring their
                    // IndentHash entry.
                    indent = Unit.FontWidth << 1;
                } else if ( Borland.Delphi.System.Unit.Pos("GOTO LABEL: ", Script.Items.get_Strings(Index)) == 1 ) {
                    canvas.Font.Color = Unit.fontFlowControl.Color;
                    canvas.Font.Style = Unit.fontFlowControl.Style;
                } else {
                    canvas.Font.Color = Unit.fontStatement.Color;
                    canvas.Font.Style = Unit.fontStatement.Style;
                }
                // Draws the text through the Control passed in rather than the Script field, at
                // the indent worked out above.
                canvas.TextOut(Rect.Left + indent, Rect.Top, ((Borland.Vcl.StdCtrls.TListBox)Control).Items.get_Strings(Index));
            }
        }

        public void EditAction1Click(object Sender) {
            // Makes the same edit as a double-click, but on the current line rather than the line
            // under the last mouse release. It does nothing when there is no current line or when
            // outside the designer.
            if ( InDesigner() && Script.ItemIndex != -1 ) RenderUpdateScript(Script.ItemIndex);
        }

        public void Visual1Click(object Sender) {
            // Switches the page and moves the tab to match, so the tab set and notebook agree
            // whichever one the user changed.
            Notebook.ActivePage = "Visual";
            TabSet.TabIndex = 0;
        }

        public void Code1Click(object Sender) {
            // Does the same as Visual1Click for the Code page, which is tab 1.
            Notebook.ActivePage = "Code";
            TabSet.TabIndex = 1;
        }
    }
}
