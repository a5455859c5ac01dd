/*
 * Project options dialog in which a tree picks the notebook page shown, matched by the node's
 * caption. On creation every tree node is expanded. Each time the dialog is shown, the
 * build-folder controls are enabled to match the radio buttons and a page is brought up. The
 * language list is then rebuilt from the translation files in the program's folder, with the
 * project's language selected. The other handlers browse for the build folder, put new GUIDs in
 * the code fields, open a web page, and list or edit compression profiles through an external
 * library.
 */
using System;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Delphi;
using System.Text;

namespace moptions
{
	public class TOptions : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.ComCtrls.TTreeView Tree;
		public Borland.Vcl.ExtCtrls.TNotebook Notebook;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox1;
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TLabel Label2;
		public Borland.Vcl.StdCtrls.TLabel Label3;
		public Borland.Vcl.ExtCtrls.TImage Image1;
		public Borland.Vcl.ExtCtrls.TImage Image2;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox2;
		public Borland.Vcl.StdCtrls.TLabel Label4;
		public Borland.Vcl.StdCtrls.TListBox Profiles;
		public Borland.Vcl.StdCtrls.TButton Button1;
		public Borland.Vcl.StdCtrls.TLabel Label5;
		public Borland.Vcl.ExtCtrls.TImage Image3;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox3;
		public Borland.Vcl.StdCtrls.TLabel Label6;
		public Borland.Vcl.StdCtrls.TRadioButton ProjectFolder;
		public Borland.Vcl.StdCtrls.TRadioButton CustomFolder;
		public Borland.Vcl.StdCtrls.TEdit BuildFolder;
		public Borland.Vcl.StdCtrls.TButton BuildFolderBrowse;
		public Borland.Vcl.StdCtrls.TButton Button3;
		public Borland.Vcl.StdCtrls.TButton Button2;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox4;
		public Borland.Vcl.StdCtrls.TLabel Label8;
		public Borland.Vcl.StdCtrls.TEdit Manufacturer;
		public Borland.Vcl.StdCtrls.TLabel Label9;
		public Borland.Vcl.StdCtrls.TEdit ProductName;
		public Borland.Vcl.StdCtrls.TLabel Label11;
		public Borland.Vcl.StdCtrls.TEdit ProductVersion;
		public Borland.Vcl.StdCtrls.TLabel Label12;
		public Borland.Vcl.StdCtrls.TEdit UpgradeCode;
		public Borland.Vcl.StdCtrls.TLabel Label13;
		public Borland.Vcl.StdCtrls.TButton Button4;
		public Borland.Vcl.StdCtrls.TLabel Label10;
		public Borland.Vcl.StdCtrls.TEdit ProductCode;
		public Borland.Vcl.StdCtrls.TComboBox Language;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox5;
		public Borland.Vcl.StdCtrls.TLabel Label14;
		public Borland.Vcl.StdCtrls.TEdit Title;
		public Borland.Vcl.StdCtrls.TLabel Label15;
		public Borland.Vcl.StdCtrls.TEdit Subject;
		public Borland.Vcl.StdCtrls.TLabel Label16;
		public Borland.Vcl.StdCtrls.TEdit Author;
		public Borland.Vcl.StdCtrls.TLabel Label17;
		public Borland.Vcl.StdCtrls.TEdit Comments;
		public Borland.Vcl.StdCtrls.TLabel Label7;
		public Borland.Vcl.StdCtrls.TButton Button5;
		public Borland.Vcl.StdCtrls.TEdit Revision;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox6;
		public Borland.Vcl.StdCtrls.TLabel Label18;
		public Borland.Vcl.StdCtrls.TLabel Label19;
		public Borland.Vcl.StdCtrls.TLabel Label20;
		public Borland.Vcl.StdCtrls.TLabel Label21;
		public Borland.Vcl.StdCtrls.TLabel Label23;
		public Borland.Vcl.StdCtrls.TEdit arComments;
		public Borland.Vcl.StdCtrls.TEdit arContact;
		public Borland.Vcl.StdCtrls.TEdit arHelpLink;
		public Borland.Vcl.StdCtrls.TEdit arUpdates;
		public Borland.Vcl.StdCtrls.TEdit arPublisher;
		public Borland.Vcl.StdCtrls.TLabel Label22;
		public Borland.Vcl.ExtCtrls.TImage Image4;
		public Borland.Vcl.ExtCtrls.TBevel Bevel1;
		public Borland.Vcl.StdCtrls.TCheckBox Debug;
		public Borland.Vcl.StdCtrls.TRadioButton CD;
		public Borland.Vcl.StdCtrls.TRadioButton SFX;
		public Borland.Vcl.StdCtrls.TRadioButton Web;
		public Borland.Vcl.StdCtrls.TCheckBox AutoUpdate;
		public Borland.Vcl.ExtCtrls.TBevel Bevel2;
		public Borland.Vcl.ExtCtrls.TBevel Bevel3;
		public Borland.Vcl.StdCtrls.TLabel Label24;
		public Borland.Vcl.StdCtrls.TEdit BuildFilename;
		public Borland.Vcl.StdCtrls.TLabel Label25;
		public Borland.Vcl.StdCtrls.TLabel Label26;

		public TOptions(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public void FormCreate(object Sender)
		{
			long k;
			int stop, start;

			// Expand(true) opens each node with all its children; the one-based loop reads index k
			// - 1 and does nothing on an empty tree.
			stop = Tree.Items.Count;
			start = 1;
			if (stop >= start)
			{
				stop++;
				for (k = start; k != stop; k++)
				{
					Tree.Items[(int)(k-1)].Expand(true);
				}
			}
		}

		public void Image3Click(object Sender)
		{
			// Opens a fixed web page with the shell's open verb; the result is ignored.
			Borland.Vcl.ShellAPI.Unit.ShellExecute(Handle,"open",@"http://www.vendor.example/mCodex.html","","",Borland.Vcl.Windows.Unit.SW_SHOW);
		}

		/// <summary>
		/// Runs on every show, so the language list is rebuilt and reselected each time.
		/// </summary>
		public void FormShow(object Sender)
		{
			long k;
			int start, stop;
			bool found;
			Borland.Vcl.Classes.TStringList languages;
			string oldlang;

			// Enable the build folder controls as appropriate
			ProjectFolderClick(this);

			// Take from the top
			if (Tree.Selected == null)
				Tree.Items[0].Selected = true;
			TreeChange(this, Tree.Selected);

			// Find all available languages
			oldlang = qualara.Unit.ProjectStruct.Language;
			Language.Items.Clear();
			languages = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + @"trans\translations.*",false, false);
			start = 1;
			stop = languages.Count;
			if (start <= stop)
			{
				stop++;
				for (k = start; k != stop; k++)
				{
					string filename = languages.get_Strings((int)(k-1));
					// The extension minus its dot is the language: translations.German gives
					// .German, and Delete removes the first character to leave German. MAP,
					// ORIGINAL and DEFINITION extensions, in any case, are skipped.
					string lang = Borland.Vcl.SysUtils.Unit.ExtractFileExt(filename);
					Borland.Delphi.System.Unit.Delete(ref lang, 1, 1);
					if ( (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.UpperCase(lang),"MAP")) != 0 && Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.UpperCase(lang),"ORIGINAL")  != 0 &&  Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.UpperCase(lang),"DEFINITION") != 0)
						Language.Items.Add(lang);
				}
			}
			languages.Free();
			// English is added when no translation file supplies it, so the list always has that
			// entry.
			found = false;
			start = 1;
			stop = Language.Items.Count;
			if (start <= stop)
			{
				stop++;
				for (k = start; k != stop; k++)
				{
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.UpperCase(Language.Items.get_Strings((int)(k-1))),"ENGLISH") == 0) 
					{ 
						found = true;
						break;
					}
				}
			}
			if ( ! found )
				Language.Items.Add("English");
			// An entry equal to the project's language, ignoring case, is chosen and ends the
			// search; an English entry is chosen but the search goes on, which makes English the
			// fallback. With [English, German] and language german, index 0 is set first and then
			// 1 wins; with French, index 0 stays.
			start = 1;
			stop = Language.Items.Count;
			if (start <= stop)
			{
				stop++;
				for (k = start; k != stop; k++)
				{
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.UpperCase(Language.Items.get_Strings((int)(k-1)))
						,Borland.Vcl.SysUtils.Unit.UpperCase(oldlang)) == 0)
					{
						Language.ItemIndex = (int)k-1;
						break;
					}
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.UpperCase(Language.Items.get_Strings((int)(k-1)))
						,"ENGLISH") == 0)
					{
						Language.ItemIndex = (int)k-1;
					}
				}
			}
		}

		public void Button1Click(object Sender)
		{
			string name = "";
			// The name starts empty; only when the prompt is accepted is the profile editor opened
			// for that new name, with the same file mask the list uses.
			if (Borland.Vcl.Dialogs.Unit.InputQuery("Create New Profile","Name:",ref name))
				ZalnoZa.Codex.Unit.EditCompressionProfile("*.7ZIP",name);
		}

		public void Button3Click(object Sender)
		{
			RefreshProfiles();
		}

		public void ProjectFolderClick(object Sender)
		{
			// The folder edit and its browse button are usable only while the custom-folder option
			// is checked; FormShow calls this so they start in step.
			BuildFolder.Enabled = CustomFolder.Checked;
			BuildFolderBrowse.Enabled = CustomFolder.Checked;
		}

		public void BuildFolderBrowseClick(object Sender)
		{
			string f = "";
			// Cancelling the picker leaves the edit unchanged; an accepted folder is passed
			// through AssertDir first.
			if (Borland.Vcl.FileCtrl.Unit.SelectDirectory("Build Folder","",ref f,
				Borland.Vcl.FileCtrl.TSelectDirExtOpts.sdNewUI))
				BuildFolder.Text = mUtils.Unit.AssertDir(f);
		}

		public void TreeChange(object Sender, Borland.Vcl.ComCtrls.TTreeNode Node)
		{
			// Node captions must equal notebook page names, since the page is chosen by that text.
			Notebook.ActivePage = Node.Text;
		}

		public void ProfilesDblClick(object Sender)
		{
			// -1 means no profile is selected, and then nothing opens; Button2Click reuses this.
			if (Profiles.ItemIndex != -1)
				ZalnoZa.Codex.Unit.EditCompressionProfile("*.7ZIP",Profiles.Items.get_Strings(Profiles.ItemIndex));
		}

		public void Button2Click(object Sender)
		{
			ProfilesDblClick(this);
		}

		public void Button4Click(object Sender)
		{
			// Each click replaces the field with a freshly created GUID.
			ProductCode.Text = mUtils.Unit.CreateGUIDUp();
		}

		public void Button5Click(object Sender)
		{
			Revision.Text = mUtils.Unit.CreateGUIDUp();
		}

		public void RefreshProfiles()
		{
			int len;
			StringBuilder names;
			string sel;

			// Two calls: a null buffer returns the length of the name list, then a builder with
			// room for that many characters plus one receives it.
			len = ZalnoZa.Codex.Unit.GetCompressionProfilesEx("*.7ZIP",null);
			names = new StringBuilder(len + 1);
			ZalnoZa.Codex.Unit.GetCompressionProfilesEx("*.7ZIP",names);
			
			// remember old selection
			sel = "";
			// The selection is remembered by name because the items are replaced below.
			if (Profiles.ItemIndex != -1)
				sel = Profiles.Items.get_Strings(Profiles.ItemIndex);

			// The names come back comma-separated, so CommaText splits them into one item each.
			// The old name is reselected only when it was non-empty and is still in the new list.
			Profiles.Items.CommaText = names.ToString();
			
			// try to restore the selection
			if (Borland.Delphi.System.Unit.CompareStrings(sel,"") != 0 && Profiles.Items.IndexOf(sel) != -1)
				Profiles.ItemIndex = Profiles.Items.IndexOf(sel);

			Borland.Delphi.System.TObjectHelper.Free(names);
		}
	}
}
