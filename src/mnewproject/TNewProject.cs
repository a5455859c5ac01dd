/*
 * Runs a new-project dialog: the user picks a kind of project from list views, names it and
 * chooses a folder, and on confirmation the matching generator builds the project on disk. The
 * selected kind is carried only as the text of the Hints label, which WizardsChange sets and
 * AllDblClick matches again after preparing and checking the target folder. Generators either
 * clone a template folder, or copy plug-in skeletons and patch their registration file, or drive a
 * separate wizard form and emit a full installation script one command at a time through shared
 * project state. The wizard path then saves, reloads and optionally builds the project.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;

namespace mnewproject
{
	/// <summary>
	/// Modal form whose public fields are the controls it works with. ModalResult becomes mrOk once
	/// a generator has run, and mrCancel when the open project cannot be closed.
	/// </summary>
	public class TNewProject : Borland.Vcl.Forms.TForm
	{
		/// <summary>
		/// Tab control holding the four list views; FormShow opens it on the AllX page.
		/// </summary>
		public Borland.Vcl.ComCtrls.TPageControl PageControl;
		public Borland.Vcl.ComCtrls.TTabSheet TabSheet1;
		public Borland.Vcl.ComCtrls.TTabSheet TabSheet2;
		public Borland.Vcl.ComCtrls.TTabSheet TabSheet3;
		public Borland.Vcl.StdCtrls.TLabel Label1;
		/// <summary>
		/// The name typed by the user becomes the subfolder name, the base name of the .mia and
		/// .mpr files, and the text that replaces $$$ in template files.
		/// </summary>
		public Borland.Vcl.StdCtrls.TEdit ProjectName;
		public Borland.Vcl.StdCtrls.TLabel Label2;
		/// <summary>
		/// Parent folder for the project; every path built from it goes through AssertDir before a
		/// name is appended to it.
		/// </summary>
		public Borland.Vcl.StdCtrls.TEdit ProjectFolder;
		public Borland.Vcl.StdCtrls.TButton Button1;
		/// <summary>
		/// When checked, the project goes into a folder named after ProjectName inside
		/// ProjectFolder. AllDblClick and each generator derive the path again with this same rule,
		/// so the derivations must stay in step.
		/// </summary>
		public Borland.Vcl.StdCtrls.TCheckBox Subfolder;
		/// <summary>
		/// Enabled only while Hints shows text, which WizardsChange keeps in step with the
		/// selection.
		/// </summary>
		public Borland.Vcl.Buttons.TBitBtn OK;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;
		public Borland.Vcl.Controls.TImageList ImageList;
		public Borland.Vcl.StdCtrls.TLabel Label3;
		public Borland.Vcl.StdCtrls.TLabel Label4;
		public Borland.Vcl.StdCtrls.TLabel Label5;
		public Borland.Vcl.ComCtrls.TTabSheet AllX;
		public Borland.Vcl.StdCtrls.TLabel Label6;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox1;
		/// <summary>
		/// Its caption is the only record of which kind of project is selected. AllDblClick
		/// compares it word for word with the hint strings set in WizardsChange, so a hint edited
		/// in one place must be edited in the other.
		/// </summary>
		public Borland.Vcl.StdCtrls.TLabel Hints;
		public Borland.Vcl.ExtCtrls.TPanel Panel1;
		public Borland.Vcl.ComCtrls.TListView Wizards;
		public Borland.Vcl.ExtCtrls.TPanel Panel2;
		public Borland.Vcl.ComCtrls.TListView Templates;
		public Borland.Vcl.ExtCtrls.TPanel Panel3;
		public Borland.Vcl.ComCtrls.TListView PlugIns;
		public Borland.Vcl.ExtCtrls.TPanel Panel4;
		/// <summary>
		/// Lists the entries of the other three views in one place; FormShow selects its first item
		/// as the default choice.
		/// </summary>
		public Borland.Vcl.ComCtrls.TListView All;

		/// <summary>
		/// Sets the hint for the item that has just become selected and enables OK only while a
		/// hint is showing. Any other change, including a deselection, clears the hint. A selected
		/// item whose caption matches none of the names below leaves the previous hint in place.
		/// Example: selecting "Blank Script" shows its hint and enables OK; clicking empty space
		/// then deselects the item, empties the hint and disables OK.
		/// </summary>
		public void WizardsChange(System.Object Sender, Borland.Vcl.ComCtrls.TListItem Item, Borland.Vcl.ComCtrls.TItemChange Change)
		{
			if (Change == Borland.Vcl.ComCtrls.TItemChange.ctState && Item.Selected)
			{
				// Each caption must equal one added in FormCreate, since only a comparison result
				// of 0 sets the hint.
				if (Borland.Delphi.System.Unit.CompareStrings(Item.Caption, "Project Wizard") == 0) Hints.Caption = "The project wizard will guide you through the creation of a setup visually. You may then further refine the setup in the script editor.";
				if (Borland.Delphi.System.Unit.CompareStrings(Item.Caption, "Blank Script") == 0) Hints.Caption = "Generates a blank setup script. Useful for creating custom actions and/or highly customized installations.";
				if (Borland.Delphi.System.Unit.CompareStrings(Item.Caption, "Win32 Script") == 0) Hints.Caption = "Generates a setup script for a typical Win32 Application, with support for installing the Windows Installer runtime.";
				if (Borland.Delphi.System.Unit.CompareStrings(Item.Caption, ".NET Script") == 0) Hints.Caption = "Generates a setup script for a typical .NET Application, with support for installing the Windows Installer runtime and the .NET framework.";
				if (Borland.Delphi.System.Unit.CompareStrings(Item.Caption, "Delphi Plug-In") == 0) Hints.Caption = "Creates a Delphi project with skeleton declarations for required DLL exports. See the plug-in authoring guide for more information.";
				if (Borland.Delphi.System.Unit.CompareStrings(Item.Caption, "Visual C++ Plug-In") == 0) Hints.Caption = "Creates a Visual C++ project with skeleton declarations for required DLL exports. See the plug-in authoring guide for more information.";
				if (Borland.Delphi.System.Unit.CompareStrings(Item.Caption, "Visual Basic Plug-In") == 0) Hints.Caption = "Creates a Visual Basic project with skeleton declarations for required DLL exports. See the plug-in authoring guide for more information.";
			}
			else Hints.Caption = "";
			OK.Enabled = (Borland.Delphi.System.Unit.CompareStrings(Hints.Caption, "") != 0);
		}

		/// <summary>
		/// Lets the user pick or create a folder; a cancelled dialog leaves ProjectFolder as it
		/// was.
		/// </summary>
		public void Button1Click(System.Object Sender)
		{
			string s = default;
			// Only a confirmed choice is copied into ProjectFolder, normalised by AssertDir.
			if (Borland.Vcl.FileCtrl.Unit.SelectDirectory("Choose project folder", "", ref s, Borland.Vcl.FileCtrl.TSelectDirExtOpts.sdNewFolder))
				ProjectFolder.Text = mUtils.Unit.AssertDir(s);
		}

		/// <summary>
		/// Validates the input, prepares the target folder and runs the generator for the selected
		/// kind. It proceeds for a sender that is not a list view, and for a list view only when
		/// that view has a selection, so double-clicking empty space does nothing. A failed check
		/// shows a message and returns with the dialog still open.
		/// </summary>
		public void AllDblClick(System.Object Sender)
		{
			string s;
			if (!(Sender is Borland.Vcl.ComCtrls.TListView) || ((Sender as Borland.Vcl.ComCtrls.TListView).Selected != null))
			{
				// If the open project cannot be closed safely, the dialog ends with mrCancel and
				// nothing on disk is touched.
				if (!qualara.Unit.ui.IsSafeToCloseProject()) ModalResult = Borland.Vcl.Controls.TModalResult.mrCancel;
				else if (Borland.Delphi.System.Unit.CompareStrings(ProjectName.Text, "") == 0)
					Borland.Vcl.Forms.Unit.Application.MessageBox("Please enter a project name.", "ZalnoZa InstallAware", 0x30);
				else if (Borland.Delphi.System.Unit.CompareStrings(ProjectFolder.Text, "") == 0)
					Borland.Vcl.Forms.Unit.Application.MessageBox("Please enter a project folder.", "ZalnoZa InstallAware", 0x30);
				else
				{
					// Create project template folder and various files
					s = mUtils.Unit.AssertDir(ProjectFolder.Text);
					// Example: ProjectFolder "C:\Work" with Subfolder checked and the name "Demo"
					// gives s = "C:\Work\Demo\", the same folder the generators derive later.
					if (Subfolder.Checked) s += ProjectName.Text + "\\";
					// An existing folder is reused only after the user agrees, since its contents
					// are wiped first. A No answer returns with the dialog still open.
					if (Borland.Vcl.FileCtrl.Unit.DirectoryExists(s))
					{
						if (Borland.Vcl.Forms.Unit.Application.MessageBox("Specified folder already exists. Use folder for new project?\r\rWarning: All folder contents will be erased!", "ZalnoZa InstallAware", Borland.Vcl.Windows.Unit.MB_YESNO + Borland.Vcl.Windows.Unit.MB_ICONQUESTION) == Borland.Vcl.Windows.Unit.IDNO) return;
						mUtils.Unit.WipeFolder(s, true); mUtils.Unit.WipeFolder(s, true); mUtils.Unit.WipeFolder(s, true);
					}
					// ForceDirectories creates every missing level of s; the DirectoryExists check
					// that follows is what detects a failure.
					Borland.Vcl.FileCtrl.Unit.ForceDirectories(s);
					if (!Borland.Vcl.FileCtrl.Unit.DirectoryExists(s))
						Borland.Vcl.Forms.Unit.Application.MessageBox("Unable to create target folder.", "ZalnoZa InstallAware", 0x10);
					else
					{
						// Attempt to create name-specific folder to test name validity
						Borland.Vcl.FileCtrl.Unit.ForceDirectories(s + ProjectName.Text);
						// If the name holds characters a folder name cannot take, the probe folder
						// s + name is not created and the user is asked for another name. Example:
						// with s = "C:\Work\Demo\" the probe folder is "C:\Work\Demo\Demo".
						if (!Borland.Vcl.FileCtrl.Unit.DirectoryExists(s + ProjectName.Text))
							Borland.Vcl.Forms.Unit.Application.MessageBox("Please choose a valid project name.", "ZalnoZa InstallAware", 0x10);
						else
						{
							// The probe folder is removed again so that the generators start from
							// the folder as prepared. RemoveDirectory deletes only an empty
							// folder, and this one is empty just after creation.
							Borland.Vcl.Windows.Unit.RemoveDirectory(s + ProjectName.Text);

							// Dispatch is by hint text, not by list item, so these strings must
							// equal the ones in WizardsChange; at most one of them can match.
							if (Borland.Delphi.System.Unit.CompareStrings(Hints.Caption, "The project wizard will guide you through the creation of a setup visually. You may then further refine the setup in the script editor.") == 0) ProjectWizard();
							if (Borland.Delphi.System.Unit.CompareStrings(Hints.Caption, "Generates a blank setup script. Useful for creating custom actions and/or highly customized installations.") == 0) CreateBlankProject();
							if (Borland.Delphi.System.Unit.CompareStrings(Hints.Caption, "Generates a setup script for a typical Win32 Application, with support for installing the Windows Installer runtime.") == 0) CreateWin32Project();
							if (Borland.Delphi.System.Unit.CompareStrings(Hints.Caption, "Generates a setup script for a typical .NET Application, with support for installing the Windows Installer runtime and the .NET framework.") == 0) CreateDotNetProject();
							if (Borland.Delphi.System.Unit.CompareStrings(Hints.Caption, "Creates a Delphi project with skeleton declarations for required DLL exports. See the plug-in authoring guide for more information.") == 0) CreateDelphiProject();
							if (Borland.Delphi.System.Unit.CompareStrings(Hints.Caption, "Creates a Visual C++ project with skeleton declarations for required DLL exports. See the plug-in authoring guide for more information.") == 0) CreateVCPPProject();
							// mrOk closes the dialog once the generator has run, whether or not
							// the wizard was confirmed.
							ModalResult = Borland.Vcl.Controls.TModalResult.mrOk;
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets the dialog to its defaults each time it is shown, so values from an earlier use
		/// do not carry over.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			ProjectName.Text = "My Installation Project";
			string s = default;
			// Fills s with the folder path that becomes the default ProjectFolder below.
			uMIASysInfo.Unit.GetSpecialFolder(5, ref s);
			Subfolder.Checked = true;
			PageControl.ActivePage = AllX;
			// The list gets focus before its selection is reset and item 0 is selected. Items[0]
			// exists because FormCreate, which runs before the form is shown, added six entries to
			// All.
			All.SetFocus();
			All.ClearSelection();
			All.Items[0].Selected = true;
			ProjectFolder.Text = mUtils.Unit.AssertDir(s);
		}

		/// <summary>
		/// Fills the list views once, when the form is created. The captions are the keys that
		/// WizardsChange matches. The All view repeats the six entries of the other three views, in
		/// the same order.
		/// </summary>
		public void FormCreate(System.Object Sender)
		{
			Borland.Vcl.ComCtrls.TListItem li = Wizards.Items.Add();
			li.Caption = "Project Wizard"; li.ImageIndex = 1;

			li = Templates.Items.Add();
			li.Caption = "Blank Script"; li.ImageIndex = 2;
			li = Templates.Items.Add();
			li.Caption = "Win32 Script"; li.ImageIndex = 0;
			li = Templates.Items.Add();
			li.Caption = ".NET Script"; li.ImageIndex = 3;

			li = PlugIns.Items.Add();
			li.Caption = "Visual C++ Plug-In"; li.ImageIndex = 5;
			li = PlugIns.Items.Add();
			li.Caption = "Delphi Plug-In"; li.ImageIndex = 4;

			li = All.Items.Add();
			li.Caption = "Project Wizard"; li.ImageIndex = 1;
			li = All.Items.Add();
			li.Caption = "Blank Script"; li.ImageIndex = 2;
			li = All.Items.Add();
			li.Caption = "Win32 Script"; li.ImageIndex = 0;
			li = All.Items.Add();
			li.Caption = ".NET Script"; li.ImageIndex = 3;
			li = All.Items.Add();
			li.Caption = "Visual C++ Plug-In"; li.ImageIndex = 5;
			li = All.Items.Add();
			li.Caption = "Delphi Plug-In"; li.ImageIndex = 4;
		}

		//
		// CreateBlankProject
		//
		public void CreateBlankProject()
		{
			// Starts an empty project. The in-memory project state is cleared, marked as
			// unmodified and redrawn first; SaveProjectIntoFolder then gives it a name and a
			// folder and saves it.
			qualara.Unit.ui.ClearProjectStructs();
			qualara.Unit.Dirty = false;
			qualara.Unit.ui.AdjustUIProjectChanged();
			qualara.Unit.ui.RenderScript();

			SaveProjectIntoFolder();
		}

		//
		// CreateWin32Project
		//
		public void CreateWin32Project()
		{	
			// Both script templates go through CloneTemplateProject. The folder name given here,
			// Win32, is also the base name the clone expects for the template's .mia and .mpr
			// files.
			CloneTemplateProject(mUtils.Unit.EXEDIR + "Templates\\Win32");
		}

		//
		// CreateDotNetProject
		//
		public void CreateDotNetProject()
		{	
			// Same as the Win32 case but with the dotNET template folder, so that folder must hold
			// dotNET.mia and dotNET.mpr.
			CloneTemplateProject(mUtils.Unit.EXEDIR + "Templates\\dotNET");
		}

		//
		// CreateDelphiProject
		//
		public void CreateDelphiProject()
		{	
			// Copies the plug-in skeleton into the project folder and patches its registration
			// file. Top-level template files go to path, and the files of the 2copy subfolder go
			// to path\2copy\. The template must include register.reg. It is rewritten line by line
			// into registerx.reg, the original is erased, and the new file takes its name.
			int i;
			Borland.Vcl.Classes.TStringList FileList;
			Borland.Delphi.System.Text src = default, dst = default;
			string path, line;

			// The cursor loaded here is shown while files are copied. The handle returned by
			// SetCursor is kept so that the earlier cursor can be restored before the message box.
			uint waitCursor = Borland.Vcl.Windows.Unit.LoadCursor(0, 32514);
			uint oldCursor = Borland.Vcl.Windows.Unit.SetCursor(waitCursor);

			// Uses the same folder rule as AllDblClick, so path is the folder already created and
			// checked there.
			path = mUtils.Unit.AssertDir(ProjectFolder.Text);
			if (Subfolder.Checked)
				path = path + ProjectName.Text + "\\";

			FileList = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "Templates\\Plug-Ins\\Delphi\\*.*", false, false);
			// TStringList is zero-based, hence get_Strings(i - 1) for the 1-based counter. The
			// destination keeps only the file name, and a last CopyFile argument of 0 lets
			// existing files be overwritten.
			for (i = 1; i <= FileList.Count; i += 1)
				Borland.Vcl.Windows.Unit.CopyFile(FileList.get_Strings(i - 1), path + Borland.Vcl.SysUtils.Unit.ExtractFileName(FileList.get_Strings(i - 1)), (Borland.Delphi.System.LongBool)(0));
			// The list returned by FindAllFilesEx is freed before the variable is reused for the
			// next search.
			FileList.Free();

			FileList = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "Templates\\Plug-Ins\\Delphi\\2copy\\*.*", false, false);
			// The subfolder is created before copying, since CopyFile does not create missing
			// folders.
			Borland.Vcl.FileCtrl.Unit.ForceDirectories(path + "2copy\\");
			for (i = 1; i <= FileList.Count; i += 1)
				Borland.Vcl.Windows.Unit.CopyFile(FileList.get_Strings(i - 1), path + "2copy\\" + Borland.Vcl.SysUtils.Unit.ExtractFileName(FileList.get_Strings(i - 1)), (Borland.Delphi.System.LongBool)(0));
			FileList.Free();

			Borland.Delphi.System.Unit.AssignFile(ref src, path + "register.reg");
			Borland.Delphi.System.Unit.AssignFile(ref dst, path + "registerx.reg");
			Borland.Delphi.System.Unit.Reset(src); Borland.Delphi.System.Unit.Rewrite(dst);
			while (!src.Eof())
			{
				// ReadWideString reads the rest of the current line and ReadLn moves past its end,
				// so each pass handles one whole line.
				line = src.ReadWideString(); src.ReadLn();
				line = Borland.Vcl.SysUtils.Unit.StringReplace(line, "$$$", ProjectName.Text, Borland.Vcl.SysUtils.TReplaceFlags.rfReplaceAll);
				// Backslashes in the DLL path are doubled before the path replaces %%%, because
				// .reg files escape backslashes in string values. Example: path "C:\P\" gives
				// "C:\\P\\mIDEPlug.dll".
				line = Borland.Vcl.SysUtils.Unit.StringReplace(line, "%%%", Borland.Vcl.SysUtils.Unit.StringReplace(path + "mIDEPlug.dll", "\\", "\\\\", Borland.Vcl.SysUtils.TReplaceFlags.rfReplaceAll), Borland.Vcl.SysUtils.TReplaceFlags.rfReplaceAll);
				dst.WriteWideString(line, 0).WriteLn();
			}
			// Both files are closed before Erase and RenameFile act on their names on disk.
			Borland.Delphi.System.Unit.CloseFile(src); Borland.Delphi.System.Unit.CloseFile(dst);
			// Erase deletes the original register.reg through src, which frees that name so the
			// rewritten file can be renamed to it.
			Borland.Delphi.System.Unit.Erase(ref src);
			Borland.Vcl.SysUtils.Unit.RenameFile(path + "registerx.reg", path + "register.reg");

			// The earlier cursor is restored before the question is asked.
			Borland.Vcl.Windows.Unit.SetCursor(oldCursor);

			// A Yes answer opens the project folder in Explorer.
			if (Borland.Vcl.Forms.Unit.Application.MessageBox("Delphi project created. Would you like to open an Explorer window to browse the project folder?", "ZalnoZa InstallAware", Borland.Vcl.Windows.Unit.MB_YESNO + Borland.Vcl.Windows.Unit.MB_ICONQUESTION) == Borland.Vcl.Windows.Unit.IDYES)
				Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", path, "", "\"" + path + "\"", Borland.Vcl.Windows.Unit.SW_SHOW);
		}

		//
		// CreateVCPPProject
		//
		public void CreateVCPPProject()
		{
			// Follows the same steps as CreateDelphiProject with the VC++ template. Top-level
			// files go to path and the Debug subfolder's files to path\Debug\. register.reg then
			// gets the same $$$ and %%% substitutions, including the doubled backslashes in the
			// DLL path.
			int i;
			Borland.Vcl.Classes.TStringList FileList;
			Borland.Delphi.System.Text src = default, dst = default;
			string path, line;

			uint waitCursor = Borland.Vcl.Windows.Unit.LoadCursor(0, 32514);
			uint oldCursor = Borland.Vcl.Windows.Unit.SetCursor(waitCursor);

			path = mUtils.Unit.AssertDir(ProjectFolder.Text);
			if (Subfolder.Checked)
				path = path + ProjectName.Text + "\\";

			FileList = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "Templates\\Plug-Ins\\VC++\\*.*", false, false);
			for (i = 1; i <= FileList.Count; i += 1)
				Borland.Vcl.Windows.Unit.CopyFile(FileList.get_Strings(i - 1), path + Borland.Vcl.SysUtils.Unit.ExtractFileName(FileList.get_Strings(i - 1)), (Borland.Delphi.System.LongBool)(0));
			FileList.Free();

			FileList = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "Templates\\Plug-Ins\\VC++\\Debug\\*.*", false, false);
			// path\Debug\ is created before any file is copied into it.
			Borland.Vcl.FileCtrl.Unit.ForceDirectories(path + "Debug\\");
			for (i = 1; i <= FileList.Count; i += 1)
				Borland.Vcl.Windows.Unit.CopyFile(FileList.get_Strings(i - 1), path + "Debug\\" + Borland.Vcl.SysUtils.Unit.ExtractFileName(FileList.get_Strings(i - 1)), (Borland.Delphi.System.LongBool)(0));
			FileList.Free();

			Borland.Delphi.System.Unit.AssignFile(ref src, path + "register.reg");
			Borland.Delphi.System.Unit.AssignFile(ref dst, path + "registerx.reg");
			Borland.Delphi.System.Unit.Reset(src); Borland.Delphi.System.Unit.Rewrite(dst);
			while (!src.Eof())
			{
				line = src.ReadWideString(); src.ReadLn();
				line = Borland.Vcl.SysUtils.Unit.StringReplace(line, "$$$", ProjectName.Text, Borland.Vcl.SysUtils.TReplaceFlags.rfReplaceAll);
				line = Borland.Vcl.SysUtils.Unit.StringReplace(line, "%%%", Borland.Vcl.SysUtils.Unit.StringReplace(path + "mIDEPlug.dll", "\\", "\\\\", Borland.Vcl.SysUtils.TReplaceFlags.rfReplaceAll), Borland.Vcl.SysUtils.TReplaceFlags.rfReplaceAll);
				dst.WriteWideString(line, 0).WriteLn();
			}
			Borland.Delphi.System.Unit.CloseFile(src); Borland.Delphi.System.Unit.CloseFile(dst);
			// Erasing the source frees the name register.reg for the rewritten file.
			Borland.Delphi.System.Unit.Erase(ref src);
			Borland.Vcl.SysUtils.Unit.RenameFile(path + "registerx.reg", path + "register.reg");

			Borland.Vcl.Windows.Unit.SetCursor(oldCursor);

			// Only a Yes answer opens the project folder in Explorer; either answer leaves the
			// created files in place.
			if (Borland.Vcl.Forms.Unit.Application.MessageBox("Visual C++ project created. Would you like to open an Explorer window to browse the project folder?", "ZalnoZa InstallAware", Borland.Vcl.Windows.Unit.MB_YESNO + Borland.Vcl.Windows.Unit.MB_ICONQUESTION) == Borland.Vcl.Windows.Unit.IDYES)
				Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle, "open", path, "", "\"" + path + "\"", Borland.Vcl.Windows.Unit.SW_SHOW);
		}

		//
		// ProjectWizard
		//
		public void ProjectWizard()
		{
			// Resets and preloads the wizard form, shows it, and on OK builds a complete project
			// from its answers. The three shared lists are emptied first because the script loop
			// below reads them after the wizard has run. After OK the code sets project
			// properties, fixes the folder and file names and starts an initial script. It then
			// emits commands in this order: header comments, system checks, prerequisites,
			// component defines, globals, dialog sequence, maintenance, install or uninstall, and
			// finish. The script is then saved, reloaded and optionally built.
			mwizard.Unit.slFiles.Clear();
			mwizard.Unit.slShortcuts.Clear();
			mwizard.Unit.slReg.Clear();

			// The wizard fields are reset to fixed defaults every time, with the product name
			// taken from this dialog. Of the runtimes, only the Windows Installer one starts
			// checked.
			mwizard.Unit.Wizard.ProductName.Text = ProjectName.Text;
			mwizard.Unit.Wizard.Version.Text = "1.0";
			mwizard.Unit.Wizard.Manufacturer.Text = "My Company";
			mwizard.Unit.Wizard.Copyright.Text = "Copyright(C) 2004 My Company. All rights reserved.";
			mwizard.Unit.Wizard.Website.Text = "http://www.mywebsite.com/";
			// Index 0 in each of these four lists means no check; the system check blocks below
			// are emitted only for a non-zero index.
			mwizard.Unit.Wizard.MinimumOS.ItemIndex = 0;
			mwizard.Unit.Wizard.MinimumIE.ItemIndex = 0;
			mwizard.Unit.Wizard.MinimumMem.ItemIndex = 0;
			mwizard.Unit.Wizard.MinimumRes.ItemIndex = 0;
			mwizard.Unit.Wizard.msi20.Checked = true;
			mwizard.Unit.Wizard.dotNET.Checked = false;
			mwizard.Unit.Wizard.JSharp.Checked = false;
			mwizard.Unit.Wizard.DirectX.Checked = false;
			mwizard.Unit.Wizard.MDAC.Checked = false;
			mwizard.Unit.Wizard.VB.Checked = false;
			mwizard.Unit.Wizard.VC.Checked = false;

			int i, j;
			string dir;
			Borland.Vcl.ComCtrls.TTreeNode nd, root;
			// The feature tree is rebuilt as an "All Features" root with one "Default" child.
			// Later loops rely on this layout: Items[0] is the root and never becomes a component,
			// while Items[1] and the nodes after it become components 1, 2 and so on.
			mwizard.Unit.Wizard.Features.Items.Clear();
			root = mwizard.Unit.Wizard.Features.Items.Add(null, "All Features");
			root.ImageIndex = 2; root.SelectedIndex = 2;
			nd = mwizard.Unit.Wizard.Features.Items.AddChild(root, "Default");
			nd.ImageIndex = 1; nd.SelectedIndex = 1;
			root.Expand(true);
			mwizard.Unit.Wizard.Features.Selected = root;
			// Folders.Items[0] must exist here. UpdateFilesPage runs after the tree and its
			// selection have been reset.
			mwizard.Unit.Wizard.Folders.Items[0].Expand(true);
			mwizard.Unit.Wizard.UpdateFilesPage();

			// The theme list is filled from the entries under EXEDIR\dialogs, keeping only those
			// that are folders, listed by folder name.
			Borland.Vcl.Classes.TStringList list = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "dialogs\\*.*", false, true);
			mwizard.Unit.Wizard.Theme.Items.Clear();
			for (j = 1; j <= list.Count; j += 1)
				if (Borland.Vcl.FileCtrl.Unit.DirectoryExists(list.get_Strings(j - 1)))
					mwizard.Unit.Wizard.Theme.Items.Add(Borland.Vcl.SysUtils.Unit.ExtractFileName(list.get_Strings(j - 1)));
			list.Free();
			// The first theme is selected and ThemeChange is called directly, because setting
			// ItemIndex in code does not fire the VCL change event.
			mwizard.Unit.Wizard.Theme.ItemIndex = 0;
			mwizard.Unit.Wizard.ThemeChange(this);

			// All four of these start checked. By default, then, the generated script has a
			// maintenance section, takes the labelled custom-setup path for themes other than
			// "impact" and "modern", uses the CD layout and is built straight away.
			mwizard.Unit.Wizard.Maintenance.Checked = true;
			mwizard.Unit.Wizard.CustomSetup.Checked = true;
			mwizard.Unit.Wizard.CDBuild.Checked = true;
			mwizard.Unit.Wizard.BuildNow.Checked = true;

			// Nothing below runs unless the wizard closes with mrOk.
			if (mwizard.Unit.Wizard.ShowModal() == Borland.Vcl.Controls.Unit.mrOk)
			{
				string path, str = default;

				// Project state is cleared before any property is assigned, so fields that are not
				// set here keep their cleared values.
				qualara.Unit.ui.ClearProjectStructs();
				qualara.Unit.ProjectStruct.Name = mwizard.Unit.Wizard.ProductName.Text;
				qualara.Unit.ProjectStruct.BuildDebug = true;
				// A later check wins if more than one layout box is checked: CD gives 0, SFX 1 and
				// Web 2. With none checked, BuildLayout keeps its cleared value.
				if (mwizard.Unit.Wizard.CDBuild.Checked) qualara.Unit.ProjectStruct.BuildLayout = 0;
				if (mwizard.Unit.Wizard.SFXBuild.Checked) qualara.Unit.ProjectStruct.BuildLayout = 1;
				if (mwizard.Unit.Wizard.WebBuild.Checked) qualara.Unit.ProjectStruct.BuildLayout = 2;
				qualara.Unit.ProjectStruct.BuildCustomFolder = mwizard.Unit.Wizard.BuildFolder.Text;
				// The project builds into its own folder unless a custom build is checked;
				// BuildCustomFolder is stored either way.
				qualara.Unit.ProjectStruct.BuildInFolder = !mwizard.Unit.Wizard.CustomBuild.Checked;
				qualara.Unit.ProjectStruct.Manufacturer = mwizard.Unit.Wizard.Manufacturer.Text;
				// Code and Revision each get a newly generated GUID, so every generated project
				// has fresh values.
				qualara.Unit.ProjectStruct.Code = mUtils.Unit.CreateGUIDUp();
				qualara.Unit.ProjectStruct.UpgradeCode = "";
				qualara.Unit.ProjectStruct.Version = mwizard.Unit.Wizard.Version.Text;
				qualara.Unit.ProjectStruct.Language = "English";
				qualara.Unit.ProjectStruct.Title = mwizard.Unit.Wizard.ProductName.Text;
				qualara.Unit.ProjectStruct.Subject = mwizard.Unit.Wizard.ProductName.Text + " Installation";
				qualara.Unit.ProjectStruct.Author = mwizard.Unit.Wizard.Manufacturer.Text;
				qualara.Unit.ProjectStruct.Comments = "All rights reserved";
				qualara.Unit.ProjectStruct.Revision = mUtils.Unit.CreateGUIDUp();
				qualara.Unit.ProjectStruct.arPublisher = mwizard.Unit.Wizard.Manufacturer.Text;
				qualara.Unit.ProjectStruct.arContact = mwizard.Unit.Wizard.Manufacturer.Text;
				qualara.Unit.ProjectStruct.arHelp = mwizard.Unit.Wizard.Website.Text;
				qualara.Unit.ProjectStruct.arUpdates = mwizard.Unit.Wizard.Website.Text;
				qualara.Unit.ProjectStruct.arComments = "All rights reserved";
				qualara.Unit.ProjectStruct.OutputFile = "";
				qualara.Unit.ProjectStruct.AutoIncrement = true;

				// Create project template folder and various files
				mUtils.Unit.PROJDIR = mUtils.Unit.AssertDir(ProjectFolder.Text);
				// Uses the same subfolder rule as AllDblClick, but with the wizard's product name,
				// which the user may have changed from ProjectName. PROJDIR is then created if it
				// is missing.
				if (Subfolder.Checked)
					mUtils.Unit.PROJDIR = mUtils.Unit.PROJDIR + mwizard.Unit.Wizard.ProductName.Text + "\\";
				Borland.Vcl.FileCtrl.Unit.ForceDirectories(mUtils.Unit.PROJDIR);
				// The project file gets a full path, while ScriptFile holds only the file name,
				// relative to PROJDIR.
				qualara.Unit.CurrentProjectName = mUtils.Unit.PROJDIR + mwizard.Unit.Wizard.ProductName.Text + ".mpr";
				qualara.Unit.ScriptFile = mwizard.Unit.Wizard.ProductName.Text + ".mia";

				// Setup initial project structure
				madddialog.Unit.AddDialog.Auto.Checked = true;
				// AddDialog is given the wizard's theme list and selection and confirmed through
				// OKClick before InitializeScript starts the script.
				madddialog.Unit.AddDialog.Themes.Items.CommaText = mwizard.Unit.Wizard.Theme.Items.CommaText;
				madddialog.Unit.AddDialog.Themes.ItemIndex = mwizard.Unit.Wizard.Theme.ItemIndex;
				madddialog.Unit.AddDialog.OKClick(this);
				mautomate.Unit.InitializeScript();
				// Breakpoints are cleared here and refilled after the last command, one entry per
				// script line.
				qualara.Unit.Breakpoints.Clear();

				// Create Copyrights
				mautomate.Unit.EmitAddCommand("Comment", "\" \"");
				// Each call passes a command name and its parameters as comma-separated quoted
				// values, so quotes inside values appear as \" in these C# strings.
				mautomate.Unit.EmitAddCommand("Comment", "\" M     M  SSSSSS  IIIIII\"");
				mautomate.Unit.EmitAddCommand("Comment", "\" MM   MM  SS        II         ZalnoZa International\"");
				mautomate.Unit.EmitAddCommand("Comment", "\" M M M M  SSSSSS    II         Copyright(c) 1996-2004\"");
				mautomate.Unit.EmitAddCommand("Comment", "\" M  M  M      SS    II         All rights reserved\"");
				mautomate.Unit.EmitAddCommand("Comment", "\" M     M  SSSSSS  IIIIII\"");
				mautomate.Unit.EmitAddCommand("Comment", "\" \"");
				mautomate.Unit.EmitAddCommand("Comment", "\"            Project Name: " + mwizard.Unit.Wizard.ProductName.Text + "\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"             Description: InstallAware Installation Script\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"                Comments: Generated by the Project Wizard\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"\"");

				// System Checks
				if (mwizard.Unit.Wizard.MinimumOS.ItemIndex != 0)
				{
					// The selected index picks the settings code passed to Get System Settings;
					// indexes 9 and 10 map to lower codes than indexes 1 to 8. An index with no
					// case leaves str with its previous value.
					switch (mwizard.Unit.Wizard.MinimumOS.ItemIndex)
					{
						case 1: str = "19"; break;
						case 2: str = "20"; break;
						case 3: str = "21"; break;
						case 4: str = "22"; break;
						case 5: str = "23"; break;
						case 6: str = "24"; break;
						case 7: str = "25"; break;
						case 8: str = "26"; break;
						case 9: str = "17"; break;
						case 10: str = "18"; break;
					}
					mautomate.Unit.EmitAddCommand("Comment", "\"Check system has at least " + mwizard.Unit.Wizard.MinimumOS.Text + "\"");
					mautomate.Unit.EmitAddCommand("Get System Settings", "\"CHECKOS\",\"" + str + "\"");
					// The emitted If, MessageBox and Terminate Install are closed by the End that
					// follows, so a failed check ends the install after the message.
					mautomate.Unit.EmitAddCommand("If", "\"CHECKOS\",\"0\",\"TRUE\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup Error\",\"This product cannot be installed on versions of Windows older than " + mwizard.Unit.Wizard.MinimumOS.Text + ". Please upgrade your operating system and try again.\"," +
						"\"3\",\"1\",\"\"");
					mautomate.Unit.EmitAddCommand("Terminate Install", "");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Comment", "\"\"");
				}

				if (mwizard.Unit.Wizard.MinimumIE.ItemIndex != 0)
				{
					// Same pattern as the OS check, for the browser list: index 1 maps to 37 and
					// each following index to the next number, up to index 16 and code 52.
					switch (mwizard.Unit.Wizard.MinimumIE.ItemIndex)
					{
						case 1: str = "37"; break;
						case 2: str = "38"; break;
						case 3: str = "39"; break;
						case 4: str = "40"; break;
						case 5: str = "41"; break;
						case 6: str = "42"; break;
						case 7: str = "43"; break;
						case 8: str = "44"; break;
						case 9: str = "45"; break;
						case 10: str = "46"; break;
						case 11: str = "47"; break;
						case 12: str = "48"; break;
						case 13: str = "49"; break;
						case 14: str = "50"; break;
						case 15: str = "51"; break;
						case 16: str = "52"; break;
					}
					mautomate.Unit.EmitAddCommand("Comment", "\"Check system has at least " + mwizard.Unit.Wizard.MinimumIE.Text + "\"");
					mautomate.Unit.EmitAddCommand("Get System Settings", "\"CHECKIE\",\"" + str + "\"");
					mautomate.Unit.EmitAddCommand("If", "\"CHECKIE\",\"0\",\"TRUE\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup Error\",\"This product requires " + mwizard.Unit.Wizard.MinimumIE.Text + " or later. Please install it and try again.\"," +
						"\"3\",\"1\",\"\"");
					mautomate.Unit.EmitAddCommand("Terminate Install", "");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Comment", "\"\"");
				}

				if (mwizard.Unit.Wizard.MinimumMem.ItemIndex != 0)
				{
					// The memory check passes the index itself as the code; for example, index 2
					// emits "2".
					str = Borland.Vcl.SysUtils.Unit.IntToStr(mwizard.Unit.Wizard.MinimumMem.ItemIndex);
					mautomate.Unit.EmitAddCommand("Comment", "\"Check system has at least " + mwizard.Unit.Wizard.MinimumMem.Text + "\"");
					mautomate.Unit.EmitAddCommand("Get System Settings", "\"CHECKMEM\",\"" + str + "\"");
					mautomate.Unit.EmitAddCommand("If", "\"CHECKMEM\",\"0\",\"TRUE\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup Error\",\"This product requires at least " + mwizard.Unit.Wizard.MinimumMem.Text + ". Setup cannot continue.\"," +
						"\"3\",\"1\",\"\"");
					mautomate.Unit.EmitAddCommand("Terminate Install", "");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Comment", "\"\"");
				}

				if (mwizard.Unit.Wizard.MinimumRes.ItemIndex != 0)
				{
					// Resolution indexes 1 to 5 map to codes 8 to 12.
					switch (mwizard.Unit.Wizard.MinimumRes.ItemIndex)
					{
						case 1: str = "8"; break;
						case 2: str = "9"; break;
						case 3: str = "10"; break;
						case 4: str = "11"; break;
						case 5: str = "12"; break;
					}
					mautomate.Unit.EmitAddCommand("Comment", "\"Check system has at least " + mwizard.Unit.Wizard.MinimumRes.Text + "\"");
					mautomate.Unit.EmitAddCommand("Get System Settings", "\"CHECKRES\",\"" + str + "\"");
					mautomate.Unit.EmitAddCommand("If", "\"CHECKRES\",\"0\",\"TRUE\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup Error\",\"This product requires at least " + mwizard.Unit.Wizard.MinimumRes.Text + ". Setup cannot continue.\"," +
						"\"3\",\"1\",\"\"");
					mautomate.Unit.EmitAddCommand("Terminate Install", "");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Comment", "\"\"");
				}

				// The prerequisite section is emitted only when the theme, in lower case, is not
				// "impact" and at least one runtime is checked. It has three passes: a detection
				// command for each checked runtime, then a test that sets PREREQ and adds the
				// runtime to PRELIST when its variable comes back FALSE, then an install pass that
				// runs only under PREREQ.
				if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "impact") != 0 && (mwizard.Unit.Wizard.msi20.Checked || mwizard.Unit.Wizard.dotNET.Checked || mwizard.Unit.Wizard.JSharp.Checked || mwizard.Unit.Wizard.DirectX.Checked || mwizard.Unit.Wizard.MDAC.Checked || mwizard.Unit.Wizard.VB.Checked || mwizard.Unit.Wizard.VC.Checked))
				{
					// Scan for setup pre-requisites
					mautomate.Unit.EmitAddCommand("Comment", "\"Check setup pre-requisites\"");
					// Every status variable starts as TRUE, so a runtime that is not checked never
					// counts as missing in the tests below.
					mautomate.Unit.EmitAddCommand("Set Variable", "\"PREREQ\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"PRELIST\",\"\"");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"WINST20\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"DOTNET11\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"JS11\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"DX9\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"MDAC28\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"VBSP6\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"VCSP6\",\"TRUE\"");
					// In this pass each checked runtime's command stores its result in the named
					// variable, which the next pass tests.
					if (mwizard.Unit.Wizard.msi20.Checked)
						mautomate.Unit.EmitAddCommand("Windows Installer", "\"TRUE,FALSE,WINST20\",\"mWinRun.dll\\mWinRunExec.dll\"");
					if (mwizard.Unit.Wizard.dotNET.Checked)
						mautomate.Unit.EmitAddCommand(".NET Framework", "\"TRUE,FALSE,DOTNET11\",\"mDotNet.dll\\mDotNetExec.dll\"");
					if (mwizard.Unit.Wizard.JSharp.Checked)
						mautomate.Unit.EmitAddCommand("JSharp Runtime", "\"TRUE,JS11\",\"mJS.dll\\mJSExec.dll\"");
					if (mwizard.Unit.Wizard.DirectX.Checked)
						mautomate.Unit.EmitAddCommand("DirectX Runtime", "\"FALSE,TRUE,FALSE,FALSE,DX9\",\"mdxrun.dll\\mdxexec.dll\"");
					if (mwizard.Unit.Wizard.MDAC.Checked)
						mautomate.Unit.EmitAddCommand("MDAC Refresh", "\"TRUE,FALSE,FALSE,MDAC28\",\"mmdacrun.dll\\mmdacexec.dll\"");
					if (mwizard.Unit.Wizard.VB.Checked)
						mautomate.Unit.EmitAddCommand("Visual Basic VM", "\"FALSE,TRUE,FALSE,VBSP6\",\"mvb.dll\\mvbexec.dll\"");
					if (mwizard.Unit.Wizard.VC.Checked)
						mautomate.Unit.EmitAddCommand("Visual C++ Runtime", "\"TRUE,VCSP6\",\"mmfc.dll\\mmfcexec.dll\"");
					if (mwizard.Unit.Wizard.msi20.Checked)
					{
						mautomate.Unit.EmitAddCommand("If", "\"WINST20\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PREREQ\",\"TRUE\"");
						// $PRELIST$$NEWLINE$ appends the runtime's name after the existing list
						// and a $NEWLINE$ value, so PRELIST collects every missing runtime.
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PRELIST\",\"$PRELIST$$NEWLINE$Windows Installer 2.0\"");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.dotNET.Checked)
					{
						mautomate.Unit.EmitAddCommand("If", "\"DOTNET11\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PREREQ\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PRELIST\",\"$PRELIST$$NEWLINE$Microsoft .NET Framework 1.1\"");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.JSharp.Checked)
					{
						mautomate.Unit.EmitAddCommand("If", "\"JS11\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PREREQ\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PRELIST\",\"$PRELIST$$NEWLINE$JSharp Runtime 1.1\"");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.DirectX.Checked)
					{
						mautomate.Unit.EmitAddCommand("If", "\"DX9\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PREREQ\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PRELIST\",\"$PRELIST$$NEWLINE$DirectX 9b\"");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.MDAC.Checked)
					{
						mautomate.Unit.EmitAddCommand("If", "\"MDAC28\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PREREQ\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PRELIST\",\"$PRELIST$$NEWLINE$MDAC Refresh 2.8\"");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.VB.Checked)
					{
						mautomate.Unit.EmitAddCommand("If", "\"VBSP6\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PREREQ\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PRELIST\",\"$PRELIST$$NEWLINE$Visual Basic 6 Virtual Machine, Service Pack 6\"");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.VC.Checked)
					{
						mautomate.Unit.EmitAddCommand("If", "\"VCSP6\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PREREQ\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PRELIST\",\"$PRELIST$$NEWLINE$Visual C++ 6 Runtime, Service Pack 6\"");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					mautomate.Unit.EmitAddCommand("Comment", "\"\"");
					mautomate.Unit.EmitAddCommand("Comment", "\"Install setup pre-requisites\"");
					// Under PREREQ the missing runtimes are shown on the prereq dialog, and a
					// Cancel there ends setup. Otherwise the progress dialog stays up while each
					// runtime is fetched and installed.
					mautomate.Unit.EmitAddCommand("If", "\"PREREQ\",\"0\",\"FALSE\",\"TRUE\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"prereq\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("Terminate Install", "");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"progressprereq\",\"WIZARD\",\"FALSE\",\"\",\"TRUE\",\"FALSE\"");
					if (mwizard.Unit.Wizard.msi20.Checked)
					{
						// Each runtime's archive is fetched from the wizard's website, which
						// AssertURL gives a trailing slash. After the install command, a further
						// If on the result leads to a restart message and Terminate Install; the
						// two Ends close that If and the one before it.
						mautomate.Unit.EmitAddCommand("Web Media Block", "\"MSIRUN\",\"" + this.AssertURL(mwizard.Unit.Wizard.Website.Text) + "msirun.7zip\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("If", "\"WINST20\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PROGRESSTEXT\",\"Installing Windows Installer 2.0\"");
						mautomate.Unit.EmitAddCommand("Windows Installer", "\"FALSE,FALSE,WINST20\",\"mWinRun.dll\\mWinRunExec.dll\"");
						mautomate.Unit.EmitAddCommand("If", "\"WINST20\",\"0\",\"SUCCESS\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"Windows Installer 2.0 installed. Your computer needs to be restarted for the changes to take effect.$NEWLINE$$NEWLINE$Please reboot your computer and restart setup.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.dotNET.Checked)
					{
						mautomate.Unit.EmitAddCommand("Web Media Block", "\"DNETRUN\",\"" + this.AssertURL(mwizard.Unit.Wizard.Website.Text) + "dnetrun.7zip\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("If", "\"DOTNET11\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PROGRESSTEXT\",\"Installing Microsoft .NET Framework 1.1\"");
						mautomate.Unit.EmitAddCommand(".NET Framework", "\"FALSE,FALSE,DOTNET11\",\"mDotNet.dll\\mDotNetExec.dll\"");
						mautomate.Unit.EmitAddCommand("If", "\"DOTNET11\",\"0\",\"SUCCESS\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"Microsoft .NET Framework 1.1 installed. Your computer needs to be restarted for the changes to take effect.$NEWLINE$$NEWLINE$Please reboot your computer and restart setup.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.JSharp.Checked)
					{
						mautomate.Unit.EmitAddCommand("Web Media Block", "\"JSRUN\",\"" + this.AssertURL(mwizard.Unit.Wizard.Website.Text) + "jsrun.7zip\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("If", "\"JS11\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PROGRESSTEXT\",\"Installing Microsoft JSharp Redistributable 1.1\"");
						mautomate.Unit.EmitAddCommand("JSharp Runtime", "\"FALSE,JS11\",\"mJS.dll\\mJSExec.dll\"");
						mautomate.Unit.EmitAddCommand("If", "\"JS11\",\"0\",\"SUCCESS\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"Microsoft JSharp Redistributable 1.1 installed. Your computer needs to be restarted for the changes to take effect.$NEWLINE$$NEWLINE$Please reboot your computer and restart setup.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.DirectX.Checked)
					{
						// DirectX and MDAC test the result twice. A REBOOT branch shows a restart
						// message, and in the Else a second If on SUCCESS shows a failure message.
						// Both branches end setup, and three Ends close the nested Ifs.
						mautomate.Unit.EmitAddCommand("Web Media Block", "\"DXRUN\",\"" + this.AssertURL(mwizard.Unit.Wizard.Website.Text) + "dxrun.7zip\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("If", "\"DX9\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PROGRESSTEXT\",\"Installing DirectX 9b\"");
						mautomate.Unit.EmitAddCommand("DirectX Runtime", "\"FALSE,FALSE,FALSE,TRUE,DX9\",\"mDXRun.dll\\mDXExec.dll\"");
						mautomate.Unit.EmitAddCommand("If", "\"DX9\",\"0\",\"REBOOT\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"DirectX 9b installed. Your computer needs to be restarted for the changes to take effect.$NEWLINE$$NEWLINE$Please reboot your computer and restart setup.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("Else", "");
						mautomate.Unit.EmitAddCommand("If", "\"DX9\",\"0\",\"SUCCESS\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"DirectX 9b installation failed. Please check for sufficient disk space.$NEWLINE$$NEWLINE$Setup cannot continue.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.MDAC.Checked)
					{
						mautomate.Unit.EmitAddCommand("Web Media Block", "\"MDACRUN\",\"" + this.AssertURL(mwizard.Unit.Wizard.Website.Text) + "mdacrun.7zip\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("If", "\"MDAC28\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PROGRESSTEXT\",\"Installing MDAC Refresh 2.8\"");
						mautomate.Unit.EmitAddCommand("MDAC Refresh", "\"FALSE,FALSE,TRUE,MDAC28\",\"mMDACRun.dll\\mMDACExec.dll\"");
						mautomate.Unit.EmitAddCommand("If", "\"MDAC28\",\"0\",\"REBOOT\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"MDAC Refresh 2.8 installed. Your computer needs to be restarted for the changes to take effect.$NEWLINE$$NEWLINE$Please reboot your computer and restart setup.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("Else", "");
						mautomate.Unit.EmitAddCommand("If", "\"MDAC28\",\"0\",\"SUCCESS\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"MDAC Refresh 2.8 installation failed. Please check for sufficient disk space.$NEWLINE$$NEWLINE$Setup cannot continue.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.VB.Checked)
					{
						mautomate.Unit.EmitAddCommand("Web Media Block", "\"VBRUN\",\"" + this.AssertURL(mwizard.Unit.Wizard.Website.Text) + "vbrun.7zip\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("If", "\"VBSP6\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PROGRESSTEXT\",\"Installing Visual Basic 6 Virtual Machine\"");
						mautomate.Unit.EmitAddCommand("Visual Basic VM", "\"FALSE,FALSE,TRUE,VBSP6\",\"mVB.dll\\mVBExec.dll\"");
						mautomate.Unit.EmitAddCommand("If", "\"VBSP6\",\"0\",\"SUCCESS\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"Visual Basic 6 Virtual Machine installed. Your computer needs to be restarted for the changes to take effect.$NEWLINE$$NEWLINE$Please reboot your computer and restart setup.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					if (mwizard.Unit.Wizard.VC.Checked)
					{
						mautomate.Unit.EmitAddCommand("Web Media Block", "\"VCRUN\",\"" + this.AssertURL(mwizard.Unit.Wizard.Website.Text) + "vcrun.7zip\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("If", "\"VCSP6\",\"0\",\"FALSE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Set Variable", "\"PROGRESSTEXT\",\"Installing Visual C++ 6 Runtime\"");
						mautomate.Unit.EmitAddCommand("Visual C++ Runtime", "\"FALSE,VCSP6\",\"mMFC.dll\\mMFCExec.dll\"");
						mautomate.Unit.EmitAddCommand("If", "\"VCSP6\",\"0\",\"SUCCESS\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Setup\",\"Visual C++ 6 Runtime installed. Your computer needs to be restarted for the changes to take effect.$NEWLINE$$NEWLINE$Please reboot your computer and restart setup.\",\"2\",\"1\",\"\"");
						mautomate.Unit.EmitAddCommand("Terminate Install", "");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					// Hide Dialog removes the progress dialog, and the End closes the If on PREREQ
					// that was opened before the prereq dialog.
					mautomate.Unit.EmitAddCommand("Hide Dialog", "");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Comment", "\"\"");
				}

				// Set up component defines
				i = 0;
				// Every feature node except the root becomes a component, in tree order, and i
				// counts them. Example: a tree of root, Default and Docs gives two Define
				// Component commands and i = 2, the last component index used by the install loop
				// below.
				if (mwizard.Unit.Wizard.Features.Items.Count > 1)
					mautomate.Unit.EmitAddCommand("Comment", "\"Define Setup Components\"");
				for (j = 2; j <= mwizard.Unit.Wizard.Features.Items.Count; j += 1)
				{
					mautomate.Unit.EmitAddCommand("Define Component", "\"" + Unit.GetComponentNodePath(mwizard.Unit.Wizard.Features.Items[j - 1]) + "\",\"TRUE\",\"Description for " + Unit.GetComponentNodePath(mwizard.Unit.Wizard.Features.Items[j - 1]) + "\"");
					i += 1;
				}
				if (mwizard.Unit.Wizard.Features.Items.Count > 1)
					mautomate.Unit.EmitAddCommand("Comment", "\"\"");

				// Initialize Setup variables
				mautomate.Unit.EmitAddCommand("Comment", "\"Initialize Setup Globals\"");
				// Values used as folder and setting codes by the generated script. The
				// SHORTCUTFILESALL test falls back to the per-user shortcut folder when the all-users
				// one is empty.
				mautomate.Unit.EmitAddCommand("Get System Settings", "\"ISNT\",\"18\"");
				mautomate.Unit.EmitAddCommand("Get Folder Location", "\"PROGRAMFILES\",\"20\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"COMMONFILES\",\"$PROGRAMFILES$\\Common Files\\\"");
				mautomate.Unit.EmitAddCommand("Get Folder Location", "\"SHORTCUTFILESALL\",\"14\",\"TRUE\"");
				mautomate.Unit.EmitAddCommand("Get Folder Location", "\"SHORTCUTFILES\",\"14\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("If", "\"SHORTCUTFILESALL\",\"0\",\"\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"SHORTCUTFILESALL\",\"$SHORTCUTFILES$\"");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("Get Folder Location", "\"DESKTOPDIR\",\"17\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Get Folder Location", "\"WINDIR\",\"25\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Get Folder Location", "\"WINSYSDIR\",\"23\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"\"");

				// A maintenance run jumps straight to the Maintenance label. A first install sets
				// TARGETDIR and STARTMENU from the manufacturer and product names; for example,
				// manufacturer M and product P give "M P".
				mautomate.Unit.EmitAddCommand("If", "\"MAINTENANCE\",\"0\",\"TRUE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("GoTo Label", "\"Maintenance\"");
				mautomate.Unit.EmitAddCommand("Else", "");
				mautomate.Unit.EmitAddCommand("Comment", "\"First Time Install\"");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"TARGETDIR\",\"$PROGRAMFILES$\\" + mwizard.Unit.Wizard.Manufacturer.Text + " " + mwizard.Unit.Wizard.ProductName.Text + "\"");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"STARTMENU\",\"" + mwizard.Unit.Wizard.Manufacturer.Text + " " + mwizard.Unit.Wizard.ProductName.Text + "\"");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("Comment", "\"\"");

				// Setup wizard
				int Item;
				// Without custom setup, or with the "impact" or "modern" theme, the dialogs run
				// inside a Wizard Loop and control then jumps to Main Install. "impact" shows only
				// registration and destination; "modern" adds the components tree to the full
				// list.
				if (!mwizard.Unit.Wizard.CustomSetup.Checked || Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "impact") == 0 || Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "modern") == 0)
				{
					mautomate.Unit.EmitAddCommand("Wizard Loop", "");
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "impact") == 0)
					{
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"registration\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"destination\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					}
					else if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "modern") == 0)
					{
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"welcome\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"licensecheck\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"readme\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"registration\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"componentstree\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"destination\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"startmenu\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"startinstallation\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					}
					else
					{
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"welcome\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"licensecheck\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"readme\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"registration\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"destination\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"startmenu\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"startinstallation\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					}
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
				}
				else if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "impact") == 0)
				{
					mautomate.Unit.EmitAddCommand("Wizard Loop", "");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"registration\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"destination\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("End", "");
				}
				else
				{
					// Otherwise each dialog gets a label: Back jumps to the previous label, and
					// Cancel jumps to Main Install, where a CANCEL result ends setup. The Setup
					// Type step sets component states for the minimum and complete choices before
					// Custom Setup shows the component tree.
					mautomate.Unit.EmitAddCommand("Label", "\"Welcome Dialog\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"welcome\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Label", "\"License Check\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"licensecheck\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"BACK\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Welcome Dialog\"");
					mautomate.Unit.EmitAddCommand("Else If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Label", "\"ReadMe Information\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"readme\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"BACK\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"License Check\"");
					mautomate.Unit.EmitAddCommand("Else If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Label", "\"User Registration\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"registration\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"BACK\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"ReadMe Information\"");
					mautomate.Unit.EmitAddCommand("Else If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
					mautomate.Unit.EmitAddCommand("End", "");
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "modern") != 0)
					{
						mautomate.Unit.EmitAddCommand("Label", "\"Setup Type\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"setuptype\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"BACK\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("GoTo Label", "\"User Registration\"");
						mautomate.Unit.EmitAddCommand("Else If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
						mautomate.Unit.EmitAddCommand("End", "");
						mautomate.Unit.EmitAddCommand("Comment", "\"TO-DO: Customize your minimum setup here\"");
						mautomate.Unit.EmitAddCommand("If", "\"MINIMUM\",\"0\",\"TRUE\",\"FALSE\"");
						// The loop starts at tree index 3, so the root and the first feature below
						// it are left out. Minimum setup turns off every other component, and
						// complete setup turns them all on.
						for (Item = 3; Item <= mwizard.Unit.Wizard.Features.Items.Count; Item += 1)
							mautomate.Unit.EmitAddCommand("Set Component State", "\"" + Unit.GetComponentNodePath(mwizard.Unit.Wizard.Features.Items[Item - 1]) + "\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Else If", "\"COMPLETE\",\"0\",\"TRUE\",\"FALSE\"");
						for (Item = 3; Item <= mwizard.Unit.Wizard.Features.Items.Count; Item += 1)
							mautomate.Unit.EmitAddCommand("Set Component State", "\"" + Unit.GetComponentNodePath(mwizard.Unit.Wizard.Features.Items[Item - 1]) + "\",\"TRUE\"");
						mautomate.Unit.EmitAddCommand("End", "");
					}
					mautomate.Unit.EmitAddCommand("Label", "\"Custom Setup\"");
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "modern") != 0)
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"componentstree\",\"WIZARD\",\"TRUE\",\"PERSONALIZED\",\"TRUE\",\"FALSE\"");
					else
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"componentstree\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"BACK\",\"FALSE\"");
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "modern") != 0) mautomate.Unit.EmitAddCommand("GoTo Label", "\"Setup Type\"");
					else mautomate.Unit.EmitAddCommand("GoTo Label", "\"User Registration\"");
					mautomate.Unit.EmitAddCommand("Else If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Label", "\"Destination Directory\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"destination\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"BACK\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Custom Setup\"");
					mautomate.Unit.EmitAddCommand("Else If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
					mautomate.Unit.EmitAddCommand("End", "");
					mautomate.Unit.EmitAddCommand("Label", "\"Start Menu\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"startmenu\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"BACK\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Destination Directory\"");
					mautomate.Unit.EmitAddCommand("Else If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
					mautomate.Unit.EmitAddCommand("End", "");
					// The last dialog has no Cancel test: any result other than Back goes to Main
					// Install, which still checks for CANCEL.
					mautomate.Unit.EmitAddCommand("Label", "\"Start Installation\"");
					mautomate.Unit.EmitAddCommand("Display Dialog", "\"startinstallation\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"BACK\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Start Menu\"");
					mautomate.Unit.EmitAddCommand("Else", "");
					mautomate.Unit.EmitAddCommand("GoTo Label", "\"Main Install\"");
					mautomate.Unit.EmitAddCommand("End", "");
				}
				mautomate.Unit.EmitAddCommand("Comment", "\"\"");

				// Maintenance Installation
				mautomate.Unit.EmitAddCommand("Label", "\"Maintenance\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"Maintenance Install/Uninstall\"");
				// With maintenance enabled, the maintenance dialogs run in a Wizard Loop. Without
				// it, the user is only asked to confirm removal, and a Yes sets REMOVE. The End
				// after the branch closes either the Wizard Loop or the UNINSTALL If.
				if (mwizard.Unit.Wizard.Maintenance.Checked)
				{
					mautomate.Unit.EmitAddCommand("Wizard Loop", "");
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.Wizard.Theme.Text), "impact") == 0)
					{
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"maintenance\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"destination\",\"WIZARD\",\"TRUE\",\"MODIFY\",\"TRUE\",\"FALSE\"");
					}
					else
					{
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"maintenance\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
						// The components tree in MODIFY mode is shown only when custom setup was
						// chosen.
						if (mwizard.Unit.Wizard.CustomSetup.Checked)
							mautomate.Unit.EmitAddCommand("Display Dialog", "\"componentstree\",\"WIZARD\",\"TRUE\",\"MODIFY\",\"TRUE\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Display Dialog", "\"startinstallation\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
					}
				}
				else
				{
					mautomate.Unit.EmitAddCommand("MessageBox", "\"$TITLE$ Uninstall\",\"Are you sure you want to uninstall the selected application and all of its components?\",\"1\",\"4\",\"UNINSTALL\"");
					mautomate.Unit.EmitAddCommand("If", "\"UNINSTALL\",\"0\",\"NO\",\"FALSE\"");
					mautomate.Unit.EmitAddCommand("Terminate Install", "");
					mautomate.Unit.EmitAddCommand("Else", "");
					mautomate.Unit.EmitAddCommand("Set Variable", "\"REMOVE\",\"TRUE\"");
				}
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("Comment", "\"\"");

				// Commence install/first time install
				mautomate.Unit.EmitAddCommand("Label", "\"Main Install\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"Exit Setup if Wizard Loop cancelled\"");
				// This is the single exit for a cancelled wizard, since every Cancel above jumps
				// here.
				mautomate.Unit.EmitAddCommand("If", "\"WIZARD\",\"0\",\"CANCEL\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Terminate Install", "");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("Comment", "\"\"");

				// Modify installation target
				mautomate.Unit.EmitAddCommand("Comment", "\"Prepare to install\"");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"PROGRESSTEXT\",\"Installing $TITLE$\"");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"SUCCESS\",\"\"");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"LASTERROR\",\"\"");
				// Shortcuts go under the all-users folder when ALLUSERS is TRUE and under the
				// per-user folder otherwise, in either case followed by the Start menu folder
				// name.
				mautomate.Unit.EmitAddCommand("If", "\"ALLUSERS\",\"0\",\"TRUE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"SHORTCUTFOLDER\",\"$SHORTCUTFILESALL$\\$STARTMENU$\"");
				mautomate.Unit.EmitAddCommand("Else", "");
				mautomate.Unit.EmitAddCommand("Set Variable", "\"SHORTCUTFOLDER\",\"$SHORTCUTFILES$\\$STARTMENU$\"");
				mautomate.Unit.EmitAddCommand("End", "");

				mautomate.Unit.EmitAddCommand("Display Dialog", "\"progress\",\"WIZARD\",\"FALSE\",\"\",\"TRUE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"Modify Target System\"");
				// The If on REMOVE splits uninstall from install. Its Else holds the per-component
				// install commands, and the End emitted after the install loop closes it.
				mautomate.Unit.EmitAddCommand("If", "\"REMOVE\",\"0\",\"TRUE\",\"FALSE\"");

				// Remove Installation
				mautomate.Unit.EmitAddCommand("Comment", "\"Uninstall product\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"TO-DO: Insert any additional uninstall commands here\"");
				mautomate.Unit.EmitAddCommand("Apply Changes", "\"progress\",\"SUCCESS\",\"FALSE\",\"TRUE\"");
				mautomate.Unit.EmitAddCommand("Else", "");

				// Install/Re-install product
				mautomate.Unit.EmitAddCommand("Comment", "\"Install/Re-Install product\"");
				// Item 0 covers files and registry entries that belong to no component and is
				// emitted without a condition. Each Item k from 1 to i gets its own web media
				// block and is wrapped in an If on the state of Features.Items[k].
				for (Item = 0; Item <= i; Item += 1)
				{
					if (Item != 0)
					{
						mautomate.Unit.EmitAddCommand("Web Media Block", "\"COMPT" + Borland.Vcl.SysUtils.Unit.IntToStr(Item) + "\",\"" + this.AssertURL(mwizard.Unit.Wizard.Website.Text) + "compt" + Borland.Vcl.SysUtils.Unit.IntToStr(Item) + ".7zip\",\"FALSE\"");
						mautomate.Unit.EmitAddCommand("Get Component State", "\"" + Unit.GetComponentNodePath(mwizard.Unit.Wizard.Features.Items[Item]) + "\",\"SELECTED\"");
						mautomate.Unit.EmitAddCommand("If", "\"SELECTED\",\"0\",\"TRUE\",\"FALSE\"");
					}
					else mautomate.Unit.EmitAddCommand("Web Media Block", "\"\",\"\",\"FALSE\"");
					// slFiles holds three entries per file: component index, folder code and
					// source path. Only group starts, where (j - 1) % 3 == 0, are tested, so
					// get_Strings(j) and get_Strings(j + 1) are the folder code and path of the
					// same group.
					for (j = 1; j <= mwizard.Unit.slFiles.Count; j += 1)
					{
						if ((j - 1) % 3 == 0 && Borland.Vcl.SysUtils.Unit.StrToInt(mwizard.Unit.slFiles.get_Strings(j - 1)) == Item)
						{
							str = mwizard.Unit.slFiles.get_Strings(j + 1);
							dir = mwizard.Unit.slFiles.get_Strings(j);
							// Folder codes 1 to 5 become script variables; any other code is left
							// as its numeric text.
							switch (Borland.Vcl.SysUtils.Unit.StrToInt(dir))
							{
								case 1: dir = "$PROGRAMFILES$"; break;
								case 2: dir = "$COMMONFILES$"; break;
								case 3: dir = "$TARGETDIR$"; break;
								case 4: dir = "$WINDIR$"; break;
								case 5: dir = "$WINSYSDIR$"; break;
							}
							// A path containing *.* installs a whole folder. The second argument
							// becomes TRUE, and the source folder's own name is added under the
							// target. Example: "C:\src\bin\*.*" with code 3 installs into
							// $TARGETDIR$\bin.
							if (Borland.Delphi.System.Unit.Pos("*.*", str) != 0)
							{
								path = "TRUE";
								dir = mUtils.Unit.AssertDir(dir) + mUtils.Unit.ExtractFileNameOnly(mUtils.Unit.DeAssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(str)));
							}
							else
								path = "FALSE";
							mautomate.Unit.EmitAddCommand("Install Files", "\"" + str + "\"," +
								"\"" + path + "\",\"" + dir + "\",\"FALSE\",\"FALSE\",\"FALSE\"," +
								"\"FALSE\",\"FALSE\",\"FALSE\",\"FALSE\",\"FALSE\",\"FALSE\"");

							// slShortcuts holds six entries per file, and a group applies when its
							// first entry equals the source path, ignoring case. The next three
							// entries are tested as the Start menu, desktop and association flags,
							// the fifth is an extension, and the sixth is passed as Create
							// Shortcut's second argument.
							for (int sx = 1; sx <= mwizard.Unit.slShortcuts.Count; sx += 1)
								if ((sx - 1) % 6 == 0 && Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.LowerCase(mwizard.Unit.slShortcuts.get_Strings(sx - 1)), Borland.Vcl.SysUtils.Unit.LowerCase(str)) == 0)
								{
									path = mUtils.Unit.AssertDir(dir) + Borland.Vcl.SysUtils.Unit.ExtractFileName(str);
									// For a folder install the file name is "*.*", so its last
									// three characters are cut, leaving the folder path.
									if (Borland.Delphi.System.Unit.Pos("*.*", path) != 0)
										Borland.Delphi.System.Unit.Delete(ref path, path.Length - 2, 3);
									if (Borland.Delphi.System.Unit.CompareStrings(mwizard.Unit.slShortcuts.get_Strings(sx), "TRUE") == 0) mautomate.Unit.EmitAddCommand("Create Shortcut", "\"" + path + "\",\"" + mwizard.Unit.slShortcuts.get_Strings(sx + 4) + "\",\"" + "$SHORTCUTFOLDER$\",\"Link to " + Borland.Vcl.SysUtils.Unit.ExtractFileName(str) + "\",\"\",\"" + dir + "\",\"\",\"\",\"0\"");
									if (Borland.Delphi.System.Unit.CompareStrings(mwizard.Unit.slShortcuts.get_Strings(sx + 1), "TRUE") == 0) mautomate.Unit.EmitAddCommand("Create Shortcut", "\"" + path + "\",\"" + mwizard.Unit.slShortcuts.get_Strings(sx + 4) + "\",\"" + "$DESKTOPDIR$\",\"Link to " + Borland.Vcl.SysUtils.Unit.ExtractFileName(str) + "\",\"\",\"" + dir + "\",\"\",\"\",\"0\"");
									// An extension is registered only when the association flag is
									// TRUE and the extension is not empty. It gets a description,
									// the installed file as its icon, and an open command that
									// passes the opened file as %1.
									if (Borland.Delphi.System.Unit.CompareStrings(mwizard.Unit.slShortcuts.get_Strings(sx + 2), "TRUE") == 0 && Borland.Delphi.System.Unit.CompareStrings(mwizard.Unit.slShortcuts.get_Strings(sx + 3), "") != 0)
									{
										mautomate.Unit.EmitAddCommand("Write Registry", "\"0\",\"0\",\"." + mwizard.Unit.slShortcuts.get_Strings(sx + 3) + "\",\"\"," +
											"\"Opens with " + Borland.Vcl.SysUtils.Unit.ExtractFileName(str) + "\",\"TRUE\",\"FALSE\"");
										mautomate.Unit.EmitAddCommand("Write Registry", "\"0\",\"0\",\"." + mwizard.Unit.slShortcuts.get_Strings(sx + 3) + "\\DefaultIcon\",\"\"," +
											"\"" + path + ",0\",\"TRUE\",\"FALSE\"");
										mautomate.Unit.EmitAddCommand("Write Registry", "\"0\",\"0\",\"." + mwizard.Unit.slShortcuts.get_Strings(sx + 3) + "\\Shell\\Open\\Command\",\"\"," +
											"\"\"\"" + path + "\"\" \"\"%1\"\"\",\"TRUE\",\"FALSE\"");
									}
								}
						}
					}
					// slReg holds six entries per value: a component index followed by five
					// fields. The first four fields are passed through, and the fifth is parsed as
					// a boolean and written twice, first negated and then as is.
					for (j = 1; j <= mwizard.Unit.slReg.Count; j += 1)
					{
						if ((j - 1) % 6 == 0 && Borland.Vcl.SysUtils.Unit.StrToInt(mwizard.Unit.slReg.get_Strings(j - 1)) == Item)
							mautomate.Unit.EmitAddCommand("Write Registry", "\"0\",\"" + mwizard.Unit.slReg.get_Strings(j) + "\",\"" + mwizard.Unit.slReg.get_Strings(j + 1) + "\",\"" + mwizard.Unit.slReg.get_Strings(j + 2) + "\"," +
								"\"" + mwizard.Unit.slReg.get_Strings(j + 3) + "\",\"" + mUtils.Unit.BoolToStr(!Borland.Vcl.SysUtils.Unit.StrToBool(mwizard.Unit.slReg.get_Strings(j + 4), false)) + "\"," +
								"\"" + mUtils.Unit.BoolToStr(Borland.Vcl.SysUtils.Unit.StrToBool(mwizard.Unit.slReg.get_Strings(j + 4), false)) + "\"");
					}
					// Closes the component's If; Item 0 opened none.
					if (Item != 0) mautomate.Unit.EmitAddCommand("End", "");
				}
				mautomate.Unit.EmitAddCommand("Comment", "\"TO-DO: Insert any additional install commands here\"");
				// Apply Changes runs in the install branch after every component's commands; the
				// End below closes the If on REMOVE.
				mautomate.Unit.EmitAddCommand("Apply Changes", "\"progress\",\"SUCCESS\",\"TRUE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("Comment", "\"\"");

				// Finish install
				mautomate.Unit.EmitAddCommand("Comment", "\"End of Installation\"");
				// The progress dialog is hidden and the finish dialog shown. Inside an If on
				// SILENT, one nested chain can reach Reboot Computer and another reaches the
				// placeholder for starting the application. The four final Ends close the three
				// RUNAPP-related Ifs and then the SILENT If.
				mautomate.Unit.EmitAddCommand("Hide Dialog", "");
				mautomate.Unit.EmitAddCommand("Display Dialog", "\"finish\",\"WIZARD\",\"TRUE\",\"\",\"TRUE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("If", "\"SILENT\",\"0\",\"FALSE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("If", "\"REBOOTCOMPUTER\",\"0\",\"TRUE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("If", "\"SUCCESS\",\"0\",\"REBOOT\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Reboot Computer", "");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("If", "\"RUNAPP\",\"0\",\"TRUE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("If", "\"REMOVE\",\"0\",\"FALSE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("If", "\"SUCCESS\",\"0\",\"COMPLETE\",\"FALSE\"");
				mautomate.Unit.EmitAddCommand("Comment", "\"TO-DO: Insert command that starts your application here\"");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("End", "");
				mautomate.Unit.EmitAddCommand("End", "");

				// One empty breakpoint entry per script line
				int lineCount = mautomate.Unit.GetTotalLines();
				for (int k = 1; k <= lineCount; k += 1)
					qualara.Unit.Breakpoints.Add("");

				// Finalize script
				qualara.Unit.ui.SaveExistingProject(mUtils.Unit.PROJDIR);
				// The project is saved to PROJDIR first, and the script is then written as
				// ProductName.mia, the same name stored in ScriptFile.
				mautomate.Unit.FinalizeScript(mUtils.Unit.PROJDIR + mwizard.Unit.Wizard.ProductName.Text + ".mia");

				// Reload it
				qualara.Unit.ui.LoadProject(mUtils.Unit.PROJDIR + mwizard.Unit.Wizard.ProductName.Text + ".mpr");

				// Build project
				if (mwizard.Unit.Wizard.BuildNow.Checked)
					qualara.Unit.ui.Build1Click(this);
			}
		}

		//
		// SaveProjectIntoFolder
		//
		public void SaveProjectIntoFolder()
		{
			// Names the current project after ProjectName and saves it into the folder AllDblClick
			// prepared, using the same subfolder rule. ScriptFile holds only the script's file
			// name, while CurrentProjectName holds the full .mpr path, which is also added to the
			// recent-files list.
			qualara.Unit.ProjectStruct.Name = ProjectName.Text;
			mUtils.Unit.PROJDIR = mUtils.Unit.AssertDir(ProjectFolder.Text);
			if (Subfolder.Checked) mUtils.Unit.PROJDIR = mUtils.Unit.PROJDIR + ProjectName.Text + "\\";
			qualara.Unit.ScriptFile = ProjectName.Text + ".mia";
			qualara.Unit.CurrentProjectName = mUtils.Unit.PROJDIR + ProjectName.Text + ".mpr";
			qualara.Unit.ui.SaveExistingProject(mUtils.Unit.PROJDIR);
			qualara.Unit.ui.AdjustUIProjectChanged();
			qualara.Unit.ui.AddToMRUF(qualara.Unit.CurrentProjectName);
		}

		//
		// CloneTemplateProject
		//
		public void CloneTemplateProject(string Location)
		{
			// Builds a project from a template folder whose last name, such as Win32, is also the
			// base name of its .mia and .mpr files. All files are copied into the target and the
			// script is renamed to ProjectName.mia. The project file is rewritten as
			// ProjectName.mpr, with the new script name on its first line and ProjectName in place
			// of $$$ on the other lines. The copied template .mpr is then erased and the new
			// project loaded.
			int i;
			Borland.Vcl.Classes.TStringList FileList;
			string path;
			Borland.Delphi.System.Text src = default, dst = default;
			string newpath, str;

			uint waitCursor = Borland.Vcl.Windows.Unit.LoadCursor(0, 32514);
			uint oldCursor = Borland.Vcl.Windows.Unit.SetCursor(waitCursor);

			path = mUtils.Unit.AssertDir(ProjectFolder.Text);
			if (Subfolder.Checked)
				path = path + ProjectName.Text + "\\";

			// Only files directly inside the template folder are copied, and a CopyFile argument
			// of 0 overwrites files of the same name.
			FileList = mUtils.Unit.FindAllFilesEx(mUtils.Unit.AssertDir(Location) + "*.*", false, false);
			for (i = 1; i <= FileList.Count; i += 1)
				Borland.Vcl.Windows.Unit.CopyFile(FileList.get_Strings(i - 1), path + Borland.Vcl.SysUtils.Unit.ExtractFileName(FileList.get_Strings(i - 1)), (Borland.Delphi.System.LongBool)(0));
			// RenameFile does not replace an existing file, so any ProjectName.mia is deleted
			// first. Example: for Templates\Win32 and the name Demo, Win32.mia becomes Demo.mia.
			Borland.Vcl.SysUtils.Unit.DeleteFile(path + ProjectName.Text + ".mia");
			Borland.Vcl.SysUtils.Unit.RenameFile(path + Borland.Vcl.SysUtils.Unit.ExtractFileName(mUtils.Unit.DeAssertDir(Location)) + ".mia", path + ProjectName.Text + ".mia");

			Borland.Delphi.System.Unit.AssignFile(ref src, path + Borland.Vcl.SysUtils.Unit.ExtractFileName(mUtils.Unit.DeAssertDir(Location)) + ".mpr");
			Borland.Delphi.System.Unit.AssignFile(ref dst, path + ProjectName.Text + ".mpr");
			newpath = path + ProjectName.Text + ".mpr";
			Borland.Delphi.System.Unit.Reset(src); Borland.Delphi.System.Unit.Rewrite(dst);
			// The first line of the template .mpr is skipped and ProjectName.mia is written in its
			// place, so the project points at the renamed script.
			src.ReadLn();
			dst.WriteWideString(ProjectName.Text + ".mia", 0).WriteLn();

			while (!src.Eof())
			{
				str = src.ReadWideString();
				str = Borland.Vcl.SysUtils.Unit.StringReplace(str, "$$$", ProjectName.Text, Borland.Vcl.SysUtils.TReplaceFlags.rfReplaceAll);
				dst.WriteWideString(str, 0).WriteLn();
				// ReadLn after ReadWideString moves to the next line; without it the loop would
				// stay on the same line and Eof would never be reached.
				src.ReadLn();
			}
			Borland.Delphi.System.Unit.CloseFile(src); Borland.Delphi.System.Unit.CloseFile(dst);
			// Erase deletes the copied template .mpr through src, leaving only ProjectName.mpr.
			Borland.Delphi.System.Unit.Erase(ref src);
			
			FileList.Free();

			// The new .mpr is loaded before the cursor is restored.
			qualara.Unit.ui.LoadProject(newpath);

			Borland.Vcl.Windows.Unit.SetCursor(oldCursor);
		}

		/// <summary>
		/// Returns URL with a trailing slash added when it is missing, or an empty string for an
		/// empty URL, so archive names can be appended directly. Example: "site/files" gives
		/// "site/files/", and "site/files/" is returned unchanged.
		/// </summary>
		public string AssertURL(string URL)
		{
			string Result = "";
			if (Borland.Delphi.System.Unit.CompareStrings(URL, "") != 0)
			{
				// The empty case is handled above, so URL.Length - 1 is never negative here.
				if (URL.Substring(URL.Length - 1, 1)[0] == '/') Result = URL;
				else Result = URL + "/";
			}
			return Result;
		}

		/// <summary>
		/// The static constructor runs Unit's class constructor first, so Unit's static setup has
		/// run before the form is used.
		/// </summary>
		static TNewProject() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle); }

		/// <summary>
		/// Both constructors only pass their arguments on to TForm; the Meta class calls them to
		/// create instances.
		/// </summary>
		public TNewProject(System.ComponentModel.Component AOwner) : base(AOwner) {}
		public TNewProject(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.Forms.wf wf) : base(AOwner, Dummy, wf) {}

		/// <summary>
		/// Metaclass for TNewProject. Instance is its single object, the constructor links it to
		/// the form's type handle and to TForm's metaclass, and Create and CreateNew build forms
		/// through the two constructors.
		/// </summary>
		[System.CLSCompliant(false), ComVisible(false)]
		public class Meta : Borland.Vcl.Forms.TForm.Meta
		{
			public static TNewProject.Meta Instance;
			public Meta()
			{
				FInstanceTypeHandle = typeof(TNewProject).TypeHandle;
				FClassParent = Borland.Vcl.Forms.TForm.Meta.Instance;
			}

			/// <summary>
			/// Instance is created before TNewProject's static constructor runs, so Instance is set
			/// by the time the class is initialised.
			/// </summary>
			static Meta()
			{
				Instance = new TNewProject.Meta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNewProject).TypeHandle);
			}

			public override System.Object Create(System.ComponentModel.Component AOwner)
			{
				return (new TNewProject(AOwner));
			}

			public override System.Object CreateNew(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.Forms.wf wf)
			{
				return (new TNewProject(AOwner, Dummy, wf));
			}
		}
	}
}
