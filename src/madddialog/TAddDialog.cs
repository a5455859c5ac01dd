/*
 * A form that adds dialog files to the current project, either every .dfm in a chosen theme folder
 * under the program's dialogs directory or a single file picked by hand. FormShow fills the theme
 * list with that directory's subfolders and syncs which controls are enabled. OKClick copies each
 * .dfm with its .miaf companion, plus any file named in a .baggage file, into the project folder.
 * It then records the names in the shared dialog and support lists and marks the project dirty.
 */
namespace madddialog
{
	using Borland.Vcl;
	using Borland.Vcl.Forms;

	using Borland.Delphi.System;
	using Borland.Vcl.Classes;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.Dialogs;
	using Borland.Vcl.Buttons;
	using Borland.Vcl.Controls;
	using Borland.Vcl.SysUtils;
	using Borland.Vcl.Windows;

	using mUtils;
	using qualara;
	using mproject;
	public class TAddDialog : TForm
	{
		public TBitBtn OK;
		public TBitBtn BitBtn2;
		public TLabel Label1;
		public TRadioButton Auto;
		public TRadioButton Manual;
		public TEdit SingleDialog;
		public TButton BrowseSingleDialog;
		public TComboBox Themes;
		public TOpenDialog OpenDialog;
		public void FormShow(System.Object Sender)
		{
			TStringList ListAllDialogs;
			int I;
			int EntryCount;
			ListAllDialogs= mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "dialogs\\*.*",false,true);
			Themes.Items.Clear();
			EntryCount = ListAllDialogs.Count;
			for (I = 1; I <= EntryCount; I++)
			{
				// Only entries that are directories are kept, so each theme is a subfolder name.
				if ((Borland.Vcl.SysUtils.Unit.DirectoryExists(ListAllDialogs.get_Strings((I - 1)))))
				{
					Themes.Items.Add(Borland.Vcl.SysUtils.Unit.ExtractFileName(ListAllDialogs.get_Strings((I - 1))));
				}
			}
			ListAllDialogs.Free();
			// Selects the first theme found.
			Themes.ItemIndex = 0;
			// Called directly so control enabling matches the radio buttons when the form opens.
			AutoClick(this);
		}
		
		public void BrowseSingleDialogClick(System.Object Sender)
		{
			if ((OpenDialog.Execute()))
			{
				SingleDialog.Text = OpenDialog.FileName;
			}
		}
		
		/// <summary>
		/// Reads only the Checked states, so one handler serves both radio buttons: the theme list
		/// is usable in Auto mode, and the file box and browse button in Manual mode.
		/// </summary>
		public void AutoClick(System.Object Sender)
		{
			Themes.Enabled = Auto.Checked;
			SingleDialog.Enabled = Manual.Checked;
			BrowseSingleDialog.Enabled = Manual.Checked;
		}
		
		public void OKClick(System.Object Sender)
		{
			string DestPath;
			TStringList AllDialogs;
			int I;
			string L;
			Text F = default(Text);
			int FileCount;
			// With no project open, files go to the program folder; otherwise they go to the
			// project file's folder, passed through AssertDir before names are appended.
			if (string.IsNullOrEmpty(qualara.Unit.CurrentProjectName))
			{
				DestPath = mUtils.Unit.EXEDIR;
			}
			else
			{
				DestPath = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(qualara.Unit.CurrentProjectName));
			}
			if (Auto.Checked)
			{
				AllDialogs = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "dialogs\\" + Themes.Text + "\\*.*",false,false);
			}
			else
			{
				// A missing manual file ends the handler silently, so nothing is copied and no
				// list or flag changes.
				if (!(Borland.Vcl.SysUtils.Unit.FileExists(SingleDialog.Text)))
				{
					return;
				}
				AllDialogs = new TStringList();
				AllDialogs.Add(SingleDialog.Text);
			}
			FileCount = AllDialogs.Count;
			for (I = 1; I <= FileCount; I++)
			{
				// Only .dfm files, in any letter case, are processed; companions are found by
				// appending a suffix to the full name, so About.dfm pairs with About.dfm.miaf and
				// About.dfm.baggage.
				if ((Borland.Vcl.SysUtils.Unit.LowerCase(Borland.Vcl.SysUtils.Unit.ExtractFileExt(AllDialogs.get_Strings((I - 1)))) == ".dfm"))
				{
					// A false third argument lets CopyFile overwrite existing files at the
					// destination.
					Borland.Vcl.Windows.Unit.CopyFile(AllDialogs.get_Strings((I - 1)),(DestPath + Borland.Vcl.SysUtils.Unit.ExtractFileName(AllDialogs.get_Strings((I - 1)))),(LongBool)0);
					Borland.Vcl.Windows.Unit.CopyFile((AllDialogs.get_Strings((I - 1)) + ".miaf"),(DestPath + Borland.Vcl.SysUtils.Unit.ExtractFileName(AllDialogs.get_Strings((I - 1))) + ".miaf"),(LongBool)0);
					if ((Borland.Vcl.SysUtils.Unit.FileExists(AllDialogs.get_Strings((I - 1)) + ".baggage")))
					{
						Borland.Delphi.System.Unit.AssignFile(ref F,AllDialogs.get_Strings((I - 1)) + ".baggage");
						Borland.Delphi.System.Unit.Reset(F);
						// Only the first line of the .baggage file is used, as the path of one
						// support file.
						L = F.ReadWideString();
						F.ReadLn();
						Borland.Delphi.System.Unit.CloseFile(F);
						// A bare name such as logo.bmp is looked up in the .dfm's own folder.
						if (string.IsNullOrEmpty(Borland.Vcl.SysUtils.Unit.ExtractFilePath(L)))
						{
							L = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(AllDialogs.get_Strings((I - 1)))) + L;
						}
						Borland.Vcl.Windows.Unit.CopyFile(L,(DestPath + Borland.Vcl.SysUtils.Unit.ExtractFileName(L)),(LongBool)0);
						// The copied .baggage is rewritten to hold the support file's destination
						// path, so the project copy points at the project's own file.
						Borland.Delphi.System.Unit.AssignFile(ref F,DestPath + Borland.Vcl.SysUtils.Unit.ExtractFileName(AllDialogs.get_Strings((I - 1))) + ".baggage");
						Borland.Delphi.System.Unit.Rewrite(F);
						F.WriteWideString(DestPath + Borland.Vcl.SysUtils.Unit.ExtractFileName(L), 0).WriteLn();
						Borland.Delphi.System.Unit.CloseFile(F);
						qualara.Unit.SupportFiles.Add(Borland.Vcl.SysUtils.Unit.ExtractFileName(L));
						mproject.Unit.Project.SetSupport(qualara.Unit.SupportFiles);
					}
					// Both names are recorded even if the .miaf copy failed, since CopyFile
					// results are not checked.
					qualara.Unit.DialogFiles.Add(Borland.Vcl.SysUtils.Unit.ExtractFileName(AllDialogs.get_Strings((I - 1))));
					qualara.Unit.DialogFiles.Add(Borland.Vcl.SysUtils.Unit.ExtractFileName(AllDialogs.get_Strings((I - 1))) + ".miaf");
				}
			}
			AllDialogs.Free();
			// Runs even when no .dfm was found, so the project is marked dirty regardless.
			qualara.Unit.Dirty = true;
			mproject.Unit.Project.SetDialogs(qualara.Unit.DialogFiles);
		}
		
		public void FormCreate(System.Object Sender)
		{
			OpenDialog.InitialDir = mUtils.Unit.EXEDIR + "dialogs\\";
		}
		/// <summary>
		/// Forces the unit's class constructor to run before the form type is used.
		/// </summary>
		static TAddDialog()
		{
			
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(madddialog.Unit).TypeHandle);
		}
		public TAddDialog(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		public TAddDialog(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(default(wf))] wf a ) : base(AOwner, Dummy, a)
		{
		}
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class Meta : TForm.Meta
		{
			public static Meta Instance;
			public Meta() {
				FInstanceTypeHandle = typeof(TAddDialog).TypeHandle;
				FClassParent = TForm.Meta.Instance;
			}
			static Meta()
			{
				Instance = new Meta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAddDialog).TypeHandle);
			}
			
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				return new TAddDialog(AOwner);
			}
			
			public override System.Object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(default(wf))] wf a ) {
				return new TAddDialog(AOwner, Dummy, a);
			}
			
		}

	}
}
