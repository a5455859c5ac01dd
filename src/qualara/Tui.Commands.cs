/*
 * Handles the main window's commands: compiling, building and running the install script,
 * breakpoints and watches, project options, dock panels and saved layouts, moving and commenting
 * script lines, find, and starting helper programs. Compile, run, step and build each start with
 * mscriptexec.Unit.CompileScript, and on failure hand over to Compile1Click, which compiles again
 * and shows the error. Compile1Click and Build1Click copy the project globals into the
 * mautomate.Unit th fields, plus a flat copy of every global list, before an MSI is made. A debug
 * run is steered through the qualara.Unit flags Running, Stepping, ContinueDebug and BreakRun.
 */
namespace qualara {
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Buttons;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.Menus;
using Borland.Vcl.MMSystem;
using Borland.Vcl.Registry;
using Borland.Vcl.ShellAPI;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using Borland.Vcl.Classes;
using Borland.Vcl.Forms;

using Borland.Vcl.Types;

	public partial class Tui : Borland.Vcl.Forms.TForm
	{
		public void Compile1Click(object Sender)
{
int i, u, LastInvalidPos;
string CompErrMsg = null;
string SelPath;
uint waitCursor, oldCursor;

	// The cursor in use before this call is kept in oldCursor so that every exit path below can
	// put it back.
	waitCursor = Borland.Vcl.Windows.Unit.LoadCursor(0, 32514);
	oldCursor = Borland.Vcl.Windows.Unit.SetCursor(waitCursor);

	LastInvalidPos = mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref CompErrMsg);

	if (LastInvalidPos != -1)
	{
	 Borland.Vcl.Windows.Unit.SetCursor(oldCursor);
		if (LastInvalidPos == qualara.Unit.ScriptTypes.Count + 1)
		{
		 //full error list:

			Borland.Vcl.Forms.Unit.Application.MessageBox(CompErrMsg, "Compile Error", 16);

			//open options dialog
			Options1Click(this);
		}
		else
		{
			Script.ClearSelection();
			Script[LastInvalidPos] = true;
			Script.ItemIndex = LastInvalidPos;
			// Lets the new selection paint before the modal message box covers the window.
			Borland.Vcl.Forms.Unit.Application.ProcessMessages();
			Borland.Vcl.Forms.Unit.Application.MessageBox(CompErrMsg, "Compile Error", 16);
			EditAction1Click(this);
		}
		
	}
	else
	{

		//build final MSI
		if (!qualara.Unit.ProjectStruct.BuildInFolder)
			SelPath = qualara.Unit.ProjectStruct.BuildCustomFolder;
		else
			if (String.IsNullOrEmpty(qualara.Unit.CurrentProjectName))
				SelPath = mUtils.Unit.EXEDIR;
			else
				SelPath = mUtils.Unit.PROJDIR;

		// SelPath is the custom folder when BuildInFolder is off, else EXEDIR for an untitled
		// project or PROJDIR; an empty result ends the command with no message.
		if (String.IsNullOrEmpty(SelPath))
		{
			Borland.Vcl.Windows.Unit.SetCursor(oldCursor);
		}
		else
		{
			// Appends Release and a layout subfolder: Uncompressed for 0, Single for 1, Web for 2,
			// none for any other value. With layout 2 the path ends in Release\Web\.
			SelPath = mUtils.Unit.AssertDir(SelPath) + "Release\\";
			if (qualara.Unit.ProjectStruct.BuildLayout == 0)
				SelPath = SelPath + "Uncompressed\\";
			if (qualara.Unit.ProjectStruct.BuildLayout == 1)
				SelPath = SelPath + "Single\\";
			if (qualara.Unit.ProjectStruct.BuildLayout == 2)
				SelPath = SelPath + "Web\\";
			// The folder is created and then checked, so a failed creation also ends quietly with
			// only the cursor restored.
			Borland.Vcl.SysUtils.Unit.ForceDirectories(SelPath);

			if (!Borland.Vcl.SysUtils.Unit.DirectoryExists(SelPath))
			{
				Borland.Vcl.Windows.Unit.SetCursor(oldCursor);
			}
			else
			{
				// CompErrMsg is reused for the output path: untitled.msi, or ExtractFileNameOnly
				// of the project name plus .msi, placed under SelPath.
				if (String.IsNullOrEmpty(qualara.Unit.CurrentProjectName))
					CompErrMsg = "untitled.msi";
				else
					CompErrMsg = mUtils.Unit.ExtractFileNameOnly(qualara.Unit.CurrentProjectName) + ".msi";
				CompErrMsg = SelPath + CompErrMsg;

				//thread data
				mautomate.Unit.thCurrentProjectName = qualara.Unit.CurrentProjectName;
				mautomate.Unit.thProjectStruct = qualara.Unit.ProjectStruct;
				mautomate.Unit.thScriptTypes = qualara.Unit.ScriptTypes;
				mautomate.Unit.thScriptReferences = qualara.Unit.ScriptReferences;
				mautomate.Unit.thScriptComments = qualara.Unit.ScriptComments;
				mautomate.Unit.thScriptFetches = qualara.Unit.ScriptFetches;
				mautomate.Unit.thProhibitedScriptFetches = qualara.Unit.ProhibitedScriptFetches;
				mautomate.Unit.thDialogFiles = qualara.Unit.DialogFiles;
				mautomate.Unit.thSupportFiles = qualara.Unit.SupportFiles;
				mautomate.Unit.thGlobalLists = qualara.Unit.GlobalLists;
				// thGlobal gets every entry of every global list, list by list in order, so lists
				// a,b and c give a,b,c.
				mautomate.Unit.thGlobal = new Borland.Vcl.Classes.TStringList();
				for (i = 1, u = qualara.Unit.GlobalLists.Count; i <= u; ++i)
				{
					for (int j = 1, v = (qualara.Unit.GlobalLists[i-1] as Borland.Vcl.Classes.TStringList).Count; j <= v; ++j)
					{
						mautomate.Unit.thGlobal.Add((qualara.Unit.GlobalLists[i-1] as Borland.Vcl.Classes.TStringList).get_Strings(j - 1));
					}
				}

				// The last argument selects the web build exactly when BuildLayout is 2. thGlobal
				// is freed once CompileMSI returns, so nothing may keep it past this call.
				mscriptexec.Unit.CompileMSI(CompErrMsg,null,qualara.Unit.ProjectStruct.BuildLayout == 2);


				mautomate.Unit.thGlobal.Free();

				Borland.Vcl.Windows.Unit.SetCursor(oldCursor);
			}
		}

	}

}
/// <summary>
/// Compiles and, on success, runs the script with no callback and the build folder's .msi name as
/// output. Does nothing while a run is in progress and, unlike Run2Click, leaves Running unchanged.
/// </summary>
public void RunwithoutDebugging1Click(object Sender)
{
int LastInvalidPos;
string CompErrMsg = null;
 if (!qualara.Unit.Running)
 {
	LastInvalidPos = mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref CompErrMsg);
	if (LastInvalidPos != -1) Compile1Click(this);
	else mscriptexec.Unit.RunScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.ScriptFetches, qualara.Unit.GlobalLists, null, GetBuildFolder() + GetProjectFileNameOnly() + ".msi");
 }
}
/// <summary>
/// During a run this only resumes it, with Stepping false and ContinueDebug true. Otherwise it
/// compiles, then runs with qualara.Unit.RunCallback, keeping Running true and the script list
/// disabled until RunScript returns.
/// </summary>
public void Run2Click(object Sender)
{
int LastInvalidPos;
string CompErrMsg = null;
	if (qualara.Unit.Running)
	{
		qualara.Unit.Stepping = false;
		qualara.Unit.ContinueDebug = true;
	}
	else
	{
		//compile first
		LastInvalidPos = mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref CompErrMsg);
		if (LastInvalidPos != -1)
		{
			Compile1Click(this);
		}
		else
		{
			// BreakRun is cleared at each start, so a reset from an earlier run does not stop this
			// one. AdjustUIProjectChanged is called after each change of Running and sees the new
			// value.
			qualara.Unit.BreakRun = false;
			qualara.Unit.Stepping = false;
			qualara.Unit.Running = true;
			AdjustUIProjectChanged();
			Script.Enabled = false;
			mscriptexec.Unit.RunScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.ScriptFetches, qualara.Unit.GlobalLists, new mscriptexec.TRunScriptCallback (qualara.Unit.RunCallback), GetBuildFolder() + GetProjectFileNameOnly() + ".msi");
			qualara.Unit.Running = false;
			AdjustUIProjectChanged();
			Script.Enabled = true;
		}
	}


}
/// <summary>
/// Toggles a breakpoint on each selected line. The entry at the same index in
/// qualara.Unit.Breakpoints flips between B and empty.
/// </summary>
public void AddBreakpoint1Click(object Sender)
{
int i, u;
string S;
	for (i = 1, u = Script.Items.Count; i <= u; ++i)
	{
		if (Script[i - 1])
		{
			S = qualara.Unit.Breakpoints.get_Strings(i - 1);
			if (String.IsNullOrEmpty(S)) S = "B"; else S = "";
			qualara.Unit.Breakpoints.set_Strings(i - 1, S);
			RenderLine(i - 1, false);

			//re-select. render will toast it
	Script[i - 1] = true;
		}
	}
}
/// <summary>
/// Mirrors Run2Click with Stepping set to true: it starts a stepped run, or, during a run, resumes
/// it with Stepping and ContinueDebug both true.
/// </summary>
public void Step1Click(object Sender)
{
int LastInvalidPos;
string CompErrMsg = null;
	if (!qualara.Unit.Running)
	{
		//compile first
		LastInvalidPos = mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref CompErrMsg);
		if (LastInvalidPos != -1)
		{
			Compile1Click(this);
		}
		else
		{
			qualara.Unit.BreakRun = false;
			qualara.Unit.Stepping = true;
			qualara.Unit.Running = true;
			Script.Enabled = false;
			AdjustUIProjectChanged();
			mscriptexec.Unit.RunScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.ScriptFetches, qualara.Unit.GlobalLists, new mscriptexec.TRunScriptCallback (qualara.Unit.RunCallback), GetBuildFolder() + GetProjectFileNameOnly() + ".msi");
			qualara.Unit.Running = false;
			AdjustUIProjectChanged();
			Script.Enabled = true;
		}
	}
	else
	{
		qualara.Unit.Stepping = true;
		qualara.Unit.ContinueDebug = true;
	}
}

		/// <summary>
		/// Sets BreakRun together with ContinueDebug. The run and step commands clear BreakRun
		/// whenever they start a run, so the request applies only to the run in progress. FormClose
		/// calls this before it saves settings.
		/// </summary>
		public void Reset1Click(object Sender)
{
 qualara.Unit.BreakRun = true;
 qualara.Unit.ContinueDebug = true;
}
/// <summary>
/// Stores the name in upper case, so names differing only in case count as one watch. A name
/// already watched is ignored, and the watches window is shown only for a new one.
/// </summary>
public void AddWatch1Click(object Sender)
{
	if (maddwatch.Unit.AddWatch.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
	if (qualara.Unit.VarWatches.IndexOf(Borland.Vcl.SysUtils.Unit.UpperCase(maddwatch.Unit.AddWatch.Variable.Text)) == -1)
	{
		qualara.Unit.VarWatches.Add(Borland.Vcl.SysUtils.Unit.UpperCase(maddwatch.Unit.AddWatch.Variable.Text));
		RefreshWatches();

		mwatches.Unit.Watches.Show();
	}
}
public void Watches1Click(object Sender) { mwatches.Unit.Watches.Show(); }
public void FormClose(object Sender, ref Borland.Vcl.Forms.TCloseAction Action)
{
	if (qualara.Unit.Running) Reset1Click(this);
	SaveUISettings();
}
/// <summary>
/// Compiles, then opens the build dialog with the project data copied into the mautomate.Unit th
/// fields as Compile1Click does. With AutoIncrement on, each build gets new product and revision
/// GUIDs and marks the project changed. thGlobal is freed when the modal dialog closes, so the
/// dialog's use of it must end first.
/// </summary>
public void Build1Click(object Sender)
{
int i, u, LastInvalidPos;
string CompErrMsg = null;

	LastInvalidPos = mscriptexec.Unit.CompileScript(qualara.Unit.ScriptTypes, qualara.Unit.ScriptReferences, qualara.Unit.ScriptComments, qualara.Unit.GlobalLists, ref CompErrMsg);

	if (LastInvalidPos != -1)
	{
		Compile1Click(this);
	}
	else
	{
		if (qualara.Unit.ProjectStruct.AutoIncrement)
		{
			qualara.Unit.ProjectStruct.Code = mUtils.Unit.CreateGUIDUp();
			qualara.Unit.ProjectStruct.Revision = mUtils.Unit.CreateGUIDUp();
		  qualara.Unit.Dirty = true;
		}

		//thread data
		mautomate.Unit.thCurrentProjectName = qualara.Unit.CurrentProjectName;
		mautomate.Unit.thProjectStruct = qualara.Unit.ProjectStruct;
		mautomate.Unit.thScriptTypes = qualara.Unit.ScriptTypes;
		mautomate.Unit.thScriptReferences = qualara.Unit.ScriptReferences;
		mautomate.Unit.thScriptComments = qualara.Unit.ScriptComments;
		mautomate.Unit.thScriptFetches = qualara.Unit.ScriptFetches;
		mautomate.Unit.thProhibitedScriptFetches = qualara.Unit.ProhibitedScriptFetches;
		mautomate.Unit.thDialogFiles = qualara.Unit.DialogFiles;
		mautomate.Unit.thSupportFiles = qualara.Unit.SupportFiles;
		mautomate.Unit.thGlobalLists = qualara.Unit.GlobalLists;
		mautomate.Unit.thGlobal = new Borland.Vcl.Classes.TStringList();
		for (i = 1, u = qualara.Unit.GlobalLists.Count; i <= u; ++i)
		{
			for (int j = 1, v = (qualara.Unit.GlobalLists[i-1] as Borland.Vcl.Classes.TStringList).Count; j <= v; ++j)
			{
				mautomate.Unit.thGlobal.Add((qualara.Unit.GlobalLists[i-1] as Borland.Vcl.Classes.TStringList).get_Strings(j - 1));
			}
		}



		//open build dialog
		mbuild.Unit.Build.ShowModal();
		mautomate.Unit.thGlobal.Free();
	}

}
/// <summary>
/// Loads the plug-ins before RefreshProfiles and frees them once the dialog closes, on OK or
/// cancel. Controls are filled from ProjectStruct. Only OK copies them back and sets Dirty, even
/// when nothing changed.
/// </summary>
public void Options1Click(object Sender)
{
 ZalnoZa.Codex.Unit.LoadPlugIns();
 moptions.Unit.Options.RefreshProfiles();

 moptions.Unit.Options.CD.Checked = qualara.Unit.ProjectStruct.BuildLayout == 0;
 moptions.Unit.Options.SFX.Checked = qualara.Unit.ProjectStruct.BuildLayout == 1;
 moptions.Unit.Options.Web.Checked = qualara.Unit.ProjectStruct.BuildLayout == 2;
 moptions.Unit.Options.Debug.Checked = qualara.Unit.ProjectStruct.BuildDebug == true;
 // A stored profile missing from the list leaves the combo's selection as it was.
 if (moptions.Unit.Options.Profiles.Items.IndexOf(qualara.Unit.ProjectStruct.CompressProfile) != -1)
  moptions.Unit.Options.Profiles.ItemIndex = moptions.Unit.Options.Profiles.Items.IndexOf(qualara.Unit.ProjectStruct.CompressProfile);

 moptions.Unit.Options.ProjectFolder.Checked = qualara.Unit.ProjectStruct.BuildInFolder;
 moptions.Unit.Options.CustomFolder.Checked = !qualara.Unit.ProjectStruct.BuildInFolder;
 moptions.Unit.Options.BuildFolder.Text = qualara.Unit.ProjectStruct.BuildCustomFolder;
 moptions.Unit.Options.AutoUpdate.Checked = qualara.Unit.ProjectStruct.AutoIncrement;
 moptions.Unit.Options.BuildFilename.Text = qualara.Unit.ProjectStruct.OutputFile;

 moptions.Unit.Options.Manufacturer.Text = qualara.Unit.ProjectStruct.Manufacturer;
 moptions.Unit.Options.ProductName.Text = qualara.Unit.ProjectStruct.Name;
 moptions.Unit.Options.ProductCode.Text = qualara.Unit.ProjectStruct.Code;
 moptions.Unit.Options.UpgradeCode.Text = qualara.Unit.ProjectStruct.UpgradeCode;
 moptions.Unit.Options.ProductVersion.Text = qualara.Unit.ProjectStruct.Version;
 moptions.Unit.Options.Title.Text = qualara.Unit.ProjectStruct.Title;
 moptions.Unit.Options.Subject.Text = qualara.Unit.ProjectStruct.Subject;
 moptions.Unit.Options.Author.Text = qualara.Unit.ProjectStruct.Author;
 moptions.Unit.Options.Comments.Text = qualara.Unit.ProjectStruct.Comments;
 moptions.Unit.Options.Revision.Text = qualara.Unit.ProjectStruct.Revision;

 moptions.Unit.Options.arPublisher.Text = qualara.Unit.ProjectStruct.arPublisher;
 moptions.Unit.Options.arContact.Text = qualara.Unit.ProjectStruct.arContact;
 moptions.Unit.Options.arHelpLink.Text = qualara.Unit.ProjectStruct.arHelp;
 moptions.Unit.Options.arUpdates.Text = qualara.Unit.ProjectStruct.arUpdates;
 moptions.Unit.Options.arComments.Text = qualara.Unit.ProjectStruct.arComments;

 if (moptions.Unit.Options.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
 {

  // The layout boxes are read in order, so with several checked the last one wins, and with none
  // checked BuildLayout keeps its value.
  if (moptions.Unit.Options.CD.Checked) qualara.Unit.ProjectStruct.BuildLayout = 0;
  if (moptions.Unit.Options.SFX.Checked)
  {
   qualara.Unit.ProjectStruct.BuildLayout = 1;
  }
  if (moptions.Unit.Options.Web.Checked) qualara.Unit.ProjectStruct.BuildLayout = 2;
  qualara.Unit.ProjectStruct.BuildDebug = moptions.Unit.Options.Debug.Checked;
  if (moptions.Unit.Options.Profiles.ItemIndex != -1) qualara.Unit.ProjectStruct.CompressProfile = moptions.Unit.Options.Profiles.Items.get_Strings(moptions.Unit.Options.Profiles.ItemIndex);

  qualara.Unit.ProjectStruct.BuildInFolder = moptions.Unit.Options.ProjectFolder.Checked;
  qualara.Unit.ProjectStruct.BuildCustomFolder = moptions.Unit.Options.BuildFolder.Text;
  qualara.Unit.ProjectStruct.AutoIncrement = moptions.Unit.Options.AutoUpdate.Checked;
  qualara.Unit.ProjectStruct.OutputFile = moptions.Unit.Options.BuildFilename.Text;

  qualara.Unit.ProjectStruct.Manufacturer = moptions.Unit.Options.Manufacturer.Text;
  qualara.Unit.ProjectStruct.Name = moptions.Unit.Options.ProductName.Text;
  qualara.Unit.ProjectStruct.Code = moptions.Unit.Options.ProductCode.Text;
  qualara.Unit.ProjectStruct.UpgradeCode = moptions.Unit.Options.UpgradeCode.Text;
	qualara.Unit.ProjectStruct.Language = moptions.Unit.Options.Language.Text;
  qualara.Unit.ProjectStruct.Version = moptions.Unit.Options.ProductVersion.Text;
  qualara.Unit.ProjectStruct.Title = moptions.Unit.Options.Title.Text;
  qualara.Unit.ProjectStruct.Subject = moptions.Unit.Options.Subject.Text;
  qualara.Unit.ProjectStruct.Author = moptions.Unit.Options.Author.Text;
  qualara.Unit.ProjectStruct.Comments = moptions.Unit.Options.Comments.Text;
  qualara.Unit.ProjectStruct.Revision = moptions.Unit.Options.Revision.Text;

  qualara.Unit.ProjectStruct.arPublisher = moptions.Unit.Options.arPublisher.Text;
  qualara.Unit.ProjectStruct.arContact = moptions.Unit.Options.arContact.Text;
  qualara.Unit.ProjectStruct.arHelp = moptions.Unit.Options.arHelpLink.Text;
  qualara.Unit.ProjectStruct.arUpdates = moptions.Unit.Options.arUpdates.Text;
  qualara.Unit.ProjectStruct.arComments = moptions.Unit.Options.arComments.Text;
  qualara.Unit.Dirty = true;

 }

 ZalnoZa.Codex.Unit.FreePlugIns();
}
public void ProjectManager1Click(object Sender)
{
mproject.Unit.Project.Show();
}
/// <summary>
/// While a target panel is collapsed (width 0 for a side panel, height 0 for the bottom one), the
/// dock preview is widened to the dragged control's size on the side facing the form. With the
/// bottom panel at height 0, DockRect.Top 600 and a control 150 high, the preview's top moves to
/// 450.
/// </summary>
public void DockPanelDockOver(object Sender, Borland.Vcl.Controls.TDragDockObject Source, int X, int Y, Borland.Vcl.Controls.TDragState State, ref bool Accept)
{
 //make surface back up
 if ((Sender as Borland.Vcl.ExtCtrls.TPanel).Width == 0 && !(Sender as Borland.Vcl.ExtCtrls.TPanel).Equals(BottomDockPanel) || (Sender as Borland.Vcl.ExtCtrls.TPanel).Height == 0 && (Sender as Borland.Vcl.ExtCtrls.TPanel).Equals(BottomDockPanel))
 {
  Borland.Vcl.Types.TRect R = Source.DockRect;
  if ((Sender as Borland.Vcl.ExtCtrls.TPanel).Equals(RightDockPanel)) R.Left = Source.DockRect.Left - Source.Control.Width;
  else if ((Sender as Borland.Vcl.ExtCtrls.TPanel).Equals(LeftDockPanel)) R.Right = Source.DockRect.Left + Source.Control.Width;
  else if ((Sender as Borland.Vcl.ExtCtrls.TPanel).Equals(BottomDockPanel)) R.Top = Source.DockRect.Top - Source.Control.Height;

  Source.DockRect = R;
 }
}
/// <summary>
/// A drop shows the panel's splitter and turns AutoSize off, so the panel keeps its docked size.
/// This panel goes to the form's left edge; the right and bottom panels go just past their
/// splitters.
/// </summary>
public void LeftDockPanelDockDrop(object Sender, Borland.Vcl.Controls.TDragDockObject Source, int X, int Y)
{
	SplitterLeft.Visible = true;
	LeftDockPanel.Left = 0;
	LeftDockPanel.AutoSize = false;
}
public void RightDockPanelDockDrop(object Sender, Borland.Vcl.Controls.TDragDockObject Source, int X, int Y)
{
	SplitterRight.Visible = true;
	RightDockPanel.Left = SplitterRight.Left + SplitterRight.Width;
	RightDockPanel.AutoSize = false;
}
public void BottomDockPanelDockDrop(object Sender, Borland.Vcl.Controls.TDragDockObject Source, int X, int Y)
{
	SplitterBottom.Visible = true;
	BottomDockPanel.Top = SplitterBottom.Top + SplitterBottom.Height;
	BottomDockPanel.AutoSize = false;
}
/// <summary>
/// VisibleDockClientCount still counts the leaving client, so 1 means the panel is about to be
/// empty: its splitter is hidden and AutoSize lets it collapse. The left and right handlers work
/// the same way.
/// </summary>
public void BottomDockPanelUnDock(object Sender, Borland.Vcl.Controls.TControl Client, Borland.Vcl.Controls.TWinControl NewTarget, ref bool Allow)
{
	if (BottomDockPanel.VisibleDockClientCount == 1)
	{
		SplitterBottom.Visible = false;
		BottomDockPanel.AutoSize = true;
	}
}
public void LeftDockPanelUnDock(object Sender, Borland.Vcl.Controls.TControl Client, Borland.Vcl.Controls.TWinControl NewTarget, ref bool Allow)
{
	if (LeftDockPanel.VisibleDockClientCount == 1)
	{
		SplitterLeft.Visible = false;
		LeftDockPanel.AutoSize = true;
	}
}
public void RightDockPanelUnDock(object Sender, Borland.Vcl.Controls.TControl Client, Borland.Vcl.Controls.TWinControl NewTarget, ref bool Allow)
{
	if (RightDockPanel.VisibleDockClientCount == 1)
	{
		SplitterRight.Visible = false;
		RightDockPanel.AutoSize = true;
	}
}
/// <summary>
/// For each registered plug-in name, PlugDLL, PlugAct, PlugScript and PlugExec each get one entry,
/// so one index refers to the same plug-in in all four. The Actions list shows the action just
/// added.
/// </summary>
public void FormShow(object Sender)
{
int i;

Borland.Vcl.Classes.TStringList PI;
//load actions
PI = mplugins.Unit.PlugIns.ReadPlugListFromRegistry();
for (i = 1; i <= PI.Count; ++i)
{
mplugins.Unit.PlugDLL.Add(mplugins.Unit.PlugIns.GetPlugInPathFromName(PI.get_Strings(i - 1)));
mscriptexec.Unit.PlugAct.Add(mplugins.Unit.PlugIns.GetPlugInActionFromName(PI.get_Strings(i - 1)));
mplugins.Unit.PlugScript.Add(mplugins.Unit.PlugIns.GetPlugInScriptFromName(PI.get_Strings(i - 1)));
mplugins.Unit.PlugExec.Add(mplugins.Unit.PlugIns.GetPlugInExecFromName(PI.get_Strings(i - 1)));
Actions.Items.Add(mscriptexec.Unit.PlugAct.get_Strings(mscriptexec.Unit.PlugAct.Count - 1));
}
PI.Free();

EditAction1.ShortCut = Borland.Vcl.Menus.Unit.ShortCut(13, default(Borland.Vcl.Classes.TShiftState));
MoveUo2.ShortCut = Borland.Vcl.Menus.Unit.ShortCut(38, Borland.Vcl.Classes.TShiftState.ssCtrl);
MoveDown2.ShortCut = Borland.Vcl.Menus.Unit.ShortCut(40, Borland.Vcl.Classes.TShiftState.ssCtrl);

CreateNewProject();
LoadUISettings();
// A first command-line argument naming an existing file is opened as the project. Otherwise, with
// no project name, a one-shot 100 ms timer opens the new-project dialog after FormShow has
// returned.
if (Borland.Vcl.SysUtils.Unit.FileExists(Borland.Delphi.System.Unit.ParamStr(1)))
	LoadProject(Borland.Delphi.System.Unit.ParamStr(1)); else
if (String.IsNullOrEmpty(qualara.Unit.CurrentProjectName))
{
	NewShowTimer.Interval = 100;
	NewShowTimer.Enabled = true;
}

RepaintMRUF();
}
/// <summary>
/// Writes the project window's state, then the watches window's, to a .mil file named after the
/// layout in the program folder. LayoutsChange reads them back in the same order, so both methods
/// must change together.
/// </summary>
public void SaveCurrentLayout1Click(object Sender)
{
 msavelayout.Unit.SaveLayout.Layout.Text = qualara.Unit.CurrentLayout;
 Borland.Delphi.System.Text F = default(Borland.Delphi.System.Text);
 if (msavelayout.Unit.SaveLayout.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
 {
  Borland.Delphi.System.Unit.AssignFile(ref F, mUtils.Unit.EXEDIR + msavelayout.Unit.SaveLayout.Layout.Text + ".mil");
  Borland.Delphi.System.Unit.Rewrite(F);
  SaveControlState(ref F, mproject.Unit.Project);
  SaveControlState(ref F, mwatches.Unit.Watches);
  Borland.Delphi.System.Unit.CloseFile(F);
  qualara.Unit.CurrentLayout = msavelayout.Unit.SaveLayout.Layout.Text;

  RefreshLayoutList();
 }
}
/// <summary>
/// Collapses all three dock panels, hiding their splitters and turning AutoSize on, then loads the
/// chosen layout file. It then calls itself once with a null Sender, which applies the file a
/// second time and ends the recursion.
/// </summary>
public void LayoutsChange(object Sender)
{
Borland.Delphi.System.Text F = default(Borland.Delphi.System.Text);
if (Layouts.ItemIndex != -1)
{
 SplitterLeft.Visible = false;
 SplitterBottom.Visible = false;
 SplitterRight.Visible = false;
 LeftDockPanel.AutoSize = true;
 BottomDockPanel.AutoSize = true;
 RightDockPanel.AutoSize = true;
 Borland.Delphi.System.Unit.AssignFile(ref F,mUtils.Unit.EXEDIR + Layouts.Text + ".mil");
 Borland.Delphi.System.Unit.Reset(F);
 LoadControlState(ref F, mproject.Unit.Project);
 LoadControlState(ref F, mwatches.Unit.Watches);
 Borland.Delphi.System.Unit.CloseFile(F);
 qualara.Unit.CurrentLayout = Layouts.Text;
 if (Sender != null) LayoutsChange(null);
}
}
/// <summary>
/// The file is deleted only when the dialog returns mrNo, not mrOk, and a layout is selected in it.
/// </summary>
public void Delete2Click(object Sender)
{
 if (mdeletelayout.Unit.DeleteLayout.ShowModal() == Borland.Vcl.Controls.Unit.mrNo)
 {
  if (mdeletelayout.Unit.DeleteLayout.Layout.ItemIndex != -1)
  {
	 Borland.Vcl.SysUtils.Unit.DeleteFile(mUtils.Unit.EXEDIR + mdeletelayout.Unit.DeleteLayout.Layout.Items.get_Strings(mdeletelayout.Unit.DeleteLayout.Layout.ItemIndex) + ".mil");
	 RefreshLayoutList();
  }
 }
}
/// <summary>
/// Moves the selected lines up one place by cutting them and pasting them before the line above.
/// drp is the 1-based first selected line, so drp - 2 is the 0-based line above: a selection
/// starting at 0-based 4 gives drp 5 and pastes at 3. Nothing moves with no selection or when the
/// first line is selected. LockWindowUpdate holds off repainting until the move is done.
/// </summary>
public void MoveUo2Click(object Sender)
{
int i, u, drp;

	drp = -1;
	for (i = 1, u = Script.Items.Count; i <= u; ++i)
	{
		if (Script[i - 1])
		{
			drp = i;
			break;
		}
	}
	if (drp != -1)
	{
		if (drp > 1)
		{
			Borland.Vcl.Windows.Unit.LockWindowUpdate(Handle);

			Copy1Click(this);
			Delete1Click(this);
			Script.ClearSelection();
			Script.ItemIndex = drp - 2;
			Paste1Click(this);

			Script.ClearSelection();
			Script.ItemIndex = drp - 2;
			Script[drp - 2] = true;

			Borland.Vcl.Windows.Unit.LockWindowUpdate(0);
		}
	}
}
public void MoveDown2Click(object Sender)
{
int i, u, drp;
	drp = -1;
	for (i = Script.Items.Count; i >= 1; --i)
	{
		if (Script[i - 1])
		{
			drp = i;
			break;
		}
	}
	if (drp < Script.Items.Count)
	{
		if (drp != -1)
		{
			for (i = 1, u = Script.Items.Count; i <= u; ++i)
			{
				if (Script[i - 1])
				{
					drp = i;
					break;
				}
			}
			Borland.Vcl.Windows.Unit.LockWindowUpdate(Handle);

			Copy1Click(this);
			Delete1Click(this);
			Script.ClearSelection();
			Script.ItemIndex = drp;
			// Moving onto the last line pastes past the end, where no line can be current: -1
			// makes Paste1Click append.
			if (drp >= Script.Items.Count) Script.ItemIndex = -1;
			Paste1Click(this);

			Script.ClearSelection();
			Script.ItemIndex = drp;
			Script[drp] = true;

			Borland.Vcl.Windows.Unit.LockWindowUpdate(0);
		}
	}
}
/// <summary>
/// Toggles each selected line between commented (C in ScriptComments) and plain, and marks the
/// project changed.
/// </summary>
public void CommentOutIn2Click(object Sender)
{
int i, u;
 for (i = 1, u = Script.Items.Count; i <= u; ++i)
 {
 if (Script[i - 1])
 {
  qualara.Unit.Dirty = true;
  if (String.CompareOrdinal(qualara.Unit.ScriptComments.get_Strings(i - 1), "C") == 0) qualara.Unit.ScriptComments.set_Strings(i - 1, ""); else qualara.Unit.ScriptComments.set_Strings(i - 1, "C");
  RenderLine(i - 1, false);
 }
 }
}

public void ActionsDblClick(object Sender)
{
int u;

if (Actions.ItemIndex != -1)
{
 if (Script.ItemIndex == -1) u = 0; else u = Script.ItemIndex;
 if (RenderInsertScript(Actions.Items.get_Strings(Actions.ItemIndex),u))
 {
  Script.ItemIndex = u;
	Script.ClearSelection();
	Script[u] = true;
 }
}
}
/// <summary>
/// Starts the dialog editor from the program's interop folder, with the quoted project folder as
/// its working directory.
/// </summary>
public void StartDialogEditor1Click(object Sender)
{
Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", mUtils.Unit.EXEDIR + "interop\\miaui.exe", "", "\"" + mUtils.Unit.PROJDIR + "\"", Borland.Vcl.Windows.Unit.SW_SHOW);
}
/// <summary>
/// Opens the release folder chosen by the same rules as Compile1Click, without creating it.
/// </summary>
public void OpenBuildFolde1Click(object Sender)
{
string selpath;

 if (!qualara.Unit.ProjectStruct.BuildInFolder)
   selpath = qualara.Unit.ProjectStruct.BuildCustomFolder;
  else
   if (String.IsNullOrEmpty(qualara.Unit.CurrentProjectName))
    selpath = mUtils.Unit.EXEDIR;
   else
    selpath = mUtils.Unit.PROJDIR;

 selpath = mUtils.Unit.AssertDir(selpath) + "Release\\";
 if (qualara.Unit.ProjectStruct.BuildLayout == 0)
   selpath = selpath + "Uncompressed\\";
 if (qualara.Unit.ProjectStruct.BuildLayout == 1)
   selpath = selpath + "Single\\";
 if (qualara.Unit.ProjectStruct.BuildLayout == 2)
   selpath = selpath + "Web\\";

 Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", selpath, "", "\"" + selpath + "\"", Borland.Vcl.Windows.Unit.SW_SHOW);

}
public void PlugIns1Click(object Sender)
{
mplugins.Unit.PlugIns.ShowModal();
}
public void Find1Click(object Sender)
{
 FindDialog.Execute();
}
public void FindDialogFind(object Sender)
{
int I;
	qualara.Unit.LastFindIndex = Script.ItemIndex + 1;
	if (qualara.Unit.LastFindIndex == 0) qualara.Unit.LastFindIndex = 1;
	if ((FindDialog.Options & Borland.Vcl.Dialogs.TFindOptions.frDown) != 0)
	{
		++qualara.Unit.LastFindIndex;
		for (I = qualara.Unit.LastFindIndex; I <= Script.Items.Count; ++I)
		{
			if (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.LowerCase(FindDialog.FindText), Borland.Vcl.SysUtils.Unit.LowerCase(Script.Items.get_Strings(I - 1))) != 0)
			{
				Script.ClearSelection();
				qualara.Unit.LastFindIndex = I;
				Script.ItemIndex = I - 1;

				Script[I - 1] = true;

				//find
				Borland.Vcl.MMSystem.Unit.PlaySound(mUtils.Unit.EXEDIR + "audio\\find_in_path.wav", 0, 131073);

				return;
			}
		}
	}
	else
	{
		--qualara.Unit.LastFindIndex;
		for (I = qualara.Unit.LastFindIndex; I >= 1; --I)
		{
			if (Borland.Delphi.System.Unit.Pos(Borland.Vcl.SysUtils.Unit.LowerCase(FindDialog.FindText), Borland.Vcl.SysUtils.Unit.LowerCase(Script.Items.get_Strings(I - 1))) != 0)
			{
				Script.ClearSelection();
				qualara.Unit.LastFindIndex = I;
				Script.ItemIndex = I - 1;

				Script[I - 1] = true;

				//find
				Borland.Vcl.MMSystem.Unit.PlaySound(mUtils.Unit.EXEDIR + "audio\\find_in_path.wav", 0, 131073);
				break;
			}
		}
	}
}
/// <summary>
/// Each of these sample commands starts a program from its own folder under dialogs in the program
/// folder.
/// </summary>
public void Classic1Click(object Sender)
{
  Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", mUtils.Unit.EXEDIR+"dialogs\\classic\\classic.exe", "", "", Borland.Vcl.Windows.Unit.SW_SHOW);
}
public void Modern1Click(object Sender)
{
  Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", mUtils.Unit.EXEDIR+"dialogs\\modern\\modern.exe", "", "", Borland.Vcl.Windows.Unit.SW_SHOW);
}
public void Attractive1Click(object Sender)
{
  Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", mUtils.Unit.EXEDIR+"dialogs\\attractive\\attractive.exe", "", "", Borland.Vcl.Windows.Unit.SW_SHOW);
}
public void Impact1Click(object Sender)
{
  Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", mUtils.Unit.EXEDIR+"dialogs\\impact\\impact.exe", "", "", Borland.Vcl.Windows.Unit.SW_SHOW);
}
public void Other1Click(object Sender)
{
mnewproject.Unit.NewProject.ShowModal();
}
/// <summary>
/// The timer is disabled first, so the new-project dialog opens only once.
/// </summary>
public void NewShowTimerTimer(object Sender)
{
NewShowTimer.Enabled = false;
mnewproject.Unit.NewProject.ShowModal();
}
/// <summary>
/// Presets the new-project dialog's fields and creates the project from them without showing the
/// dialog; the .NET and wizard commands below work the same way.
/// </summary>
public void Win32Application1Click(object Sender)
{
	mnewproject.Unit.NewProject.ProjectName.Text = "New Win32 Project";
	mnewproject.Unit.NewProject.ProjectFolder.Text = mUtils.Unit.EXEDIR;
	mnewproject.Unit.NewProject.Subfolder.Checked = false;
	mnewproject.Unit.NewProject.CreateWin32Project();
}
public void NETApplication1Click(object Sender)
{
	mnewproject.Unit.NewProject.ProjectName.Text = "New dotNET Project";
	mnewproject.Unit.NewProject.ProjectFolder.Text = mUtils.Unit.EXEDIR;
	mnewproject.Unit.NewProject.Subfolder.Checked = false;
	mnewproject.Unit.NewProject.CreateDotNetProject();
}
public void ProjectWizard1Click(object Sender)
{
	mnewproject.Unit.NewProject.ProjectName.Text = "New Project";
	mnewproject.Unit.NewProject.ProjectFolder.Text = mUtils.Unit.EXEDIR;
	mnewproject.Unit.NewProject.Subfolder.Checked = false;
	mnewproject.Unit.NewProject.ProjectWizard();
}
public void itaniumDialogSampler1Click(object Sender)
{
  Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", mUtils.Unit.EXEDIR+"dialogs\\titanium\\titanium.exe", "", "", Borland.Vcl.Windows.Unit.SW_SHOW);
}
	}
}
