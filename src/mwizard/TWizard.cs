/*
 * A multi-page project wizard: a ListView of page items, plus items captioned Back and Next,
 * drives a Notebook, and a 100 ms timer keeps the selection and button states in step with the
 * pages. Files, shortcuts and registry values are kept as flat rows in Unit's string lists.
 * slFiles uses rows of three (feature index, folder index, path). slShortcuts and slReg use rows
 * of six: slShortcuts holds path, three TRUE/FALSE flags, file type text and caption, and slReg
 * holds feature index, top key index, key path, value name, data and word flag. Feature indices
 * are AbsoluteIndex values in the Features tree, so adding or deleting a feature renumbers the
 * stored rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using global::Borland.Vcl;
using global::Borland.Vcl.Controls;
using global::Borland.Vcl.Forms;
using global::Borland.Vcl.ExtCtrls;
using global::Borland.Vcl.ComCtrls;
using global::Borland.Vcl.StdCtrls;
using global::Borland.Vcl.Buttons;
using global::Borland.Vcl.Dialogs;
using global::Borland.Vcl.ShellAPI;
using Borland.Vcl.FileCtrl;
using DelphiSystem = Borland.Delphi.System;
using SysUtils = Borland.Vcl.SysUtils;
using ShellAPI = Borland.Vcl.ShellAPI;
using FileCtrl = Borland.Vcl.FileCtrl;
using Forms = Borland.Vcl.Forms;

namespace mwizard 
{
		public partial class TWizard : TForm
		{
			public TImageList ImageList;
			/// <summary>
			/// Page names equal the captions of ListView's page items, because ListViewChange sets
			/// ActivePage from a caption.
			/// </summary>
			public TNotebook Notebook;
			public TPanel ListPanel;
			/// <summary>
			/// The item at PageIndex + 1 stands for page PageIndex, and the items captioned Back
			/// and Next step through the pages.
			/// </summary>
			public TListView ListView;
			public TLabel Label1;
			public TLabel Label2;
			public TEdit ProductName;
			public TLabel Label3;
			public TEdit Manufacturer;
			public TLabel Label4;
			public TEdit Copyright;
			public TLabel Label5;
			public TEdit Website;
			public TLabel Label7;
			public TEdit Version;
			public TLabel Label8;
			public TImage Image1;
			public TImage Image2;
			public TImage Image3;
			public TLabel Label10;
			public TBevel Bevel2;
			public TLabel Label11;
			public TComboBox MinimumOS;
			public TLabel Label9;
			public TComboBox MinimumIE;
			public TLabel Label13;
			public TComboBox MinimumMem;
			public TLabel Label14;
			public TComboBox MinimumRes;
			public TLabel Label15;
			public TCheckBox msi20;
			public TCheckBox dotNET;
			public TCheckBox JSharp;
			public TImage Image4;
			public TLabel Label12;
			public TImage Image5;
			public TLabel Label17;
			public TBevel Bevel3;
			/// <summary>
			/// A node's AbsoluteIndex is the feature index stored in slFiles and slReg rows; node 0
			/// is the fixed root.
			/// </summary>
			public TTreeView Features;
			public TImage Image6;
			public TLabel Label16;
			public TBitBtn NewFeature;
			public TBitBtn RenameFeature;
			public TBitBtn DeleteFeature;
			public TImageList FeatureImages;
			public TImage Image7;
			public TLabel Label20;
			public TBevel Bevel4;
			public TBitBtn AddFiles;
			public TBitBtn AddFolder;
			public TImage Image8;
			public TLabel Label22;
			public TListView Files;
			public TImageList FileImages;
			/// <summary>
			/// The selected node's AbsoluteIndex is the folder index stored in slFiles rows.
			/// </summary>
			public TTreeView Folders;
			/// <summary>
			/// Its ItemIndex is the feature index used to filter and add slFiles rows; it is
			/// refilled from Features each time the Files page opens.
			/// </summary>
			public TComboBoxEx FilesFeatures;
			public TLabel Label24;
			public TBevel Bevel5;
			public TImage Image9;
			public TImage Image10;
			public TLabel Label26;
			public TBitBtn NewIcon;
			public TBitBtn RenameIcon;
			public TBitBtn DeleteIcon;
			public TListView Shortcuts;
			public TCheckBox StartMenu;
			public TCheckBox Desktop;
			public TCheckBox FileType;
			public TEdit FileTypeText;
			public TImage Image11;
			public TLabel Label27;
			public TBevel Bevel6;
			public TImage Image13;
			public TLabel Label31;
			public TBevel Bevel7;
			public TComboBoxEx RegFeatures;
			/// <summary>
			/// Level 0 is the root, level 1 holds the top keys whose Index is stored in slReg, and
			/// deeper levels are keys named by the stored path.
			/// </summary>
			public TTreeView RegKeys;
			public TListView RegValues;
			public TLabel Label34;
			public TImage Image14;
			public TBitBtn NewRegVal;
			public TBitBtn DelRegVal;
			public TLabel Label23;
			public TLabel Label28;
			public TImage Image12;
			public TLabel Label29;
			public TComboBox Theme;
			public TBitBtn BitBtn9;
			public TGroupBox GroupBox1;
			public TImage DlgPreview;
			public TImage Image15;
			public TLabel Label35;
			public TBevel Bevel8;
			public TImage Image16;
			public TLabel Label37;
			public TImage Image17;
			public TRadioButton CDBuild;
			public TLabel Label30;
			public TImage Image18;
			public TRadioButton SFXBuild;
			public TLabel Label38;
			public TImage Image19;
			public TRadioButton WebBuild;
			public TLabel Label39;
			public TLabel Label36;
			public TCheckBox CustomBuild;
			public TEdit BuildFolder;
			public TCheckBox BuildNow;
			public TBitBtn BuildFolderBrowse;
			/// <summary>
			/// Set in FormCreate to tick every 100 ms and run TimerTimer.
			/// </summary>
			public TTimer Timer;
			public TBevel Bevel1;
			public TOpenDialog FilesAddDialog;
			public TBitBtn DeleteFiles;
			public TBitBtn NewRegKey;
			public TBitBtn DelRegKey;
			public TBitBtn RenRegVal;
			public TImageList RegImages;
			public TRadioButton Maintenance;
			public TRadioButton Uninstall;
			public TPanel WarnPanel;
			public TImage Image20;
			public TLabel Label6;
			public TCheckBox DirectX;
			public TCheckBox MDAC;
			public TCheckBox VB;
			public TCheckBox VC;
			public TPanel CustomPanel;
			public TLabel Label18;
			public TRadioButton CustomSetup;
			public TRadioButton SingleSetup;
			/// <summary>
			/// AlreadyIn stops the selection changes made below from re-entering this handler. A
			/// page item jumps to the page of the same name; Back and Next move by one page, then
			/// the new page's item is selected. Example: on page 2, Next gives PageIndex 3 and
			/// selects item 4.
			/// </summary>
			public void ListViewChange(object Sender, TListItem Item, TItemChange Change) 
			{
				if (!Unit.AlreadyIn && Change == TItemChange.ctState && Item.Selected) if (DelphiSystem.Unit.CompareStrings(Item.Caption , "Back") != 0 && DelphiSystem.Unit.CompareStrings(Item.Caption , "Next") != 0) Notebook.ActivePage = Item.Caption ; else 
				{
					Unit.AlreadyIn = true;
					int Step = 0;
					// Back on page 0 leaves Step at 0, so the page stays put.
					if (DelphiSystem.Unit.CompareStrings(Item.Caption , "Back") == 0 && Notebook.PageIndex > 0) Step = -1;
					// Page 7 is the last page. "Next" there sets Step = 1 but also closes the form
					// with mrOk.
					if (DelphiSystem.Unit.CompareStrings(Item.Caption , "Next") == 0 && Notebook.PageIndex < 8) Step = 1;
					if (DelphiSystem.Unit.CompareStrings(Item.Caption , "Next") == 0 && Notebook.PageIndex == 7) 
					{
						// SafeToClose lets FormCloseQuery close the form without asking once
						// ModalResult is set.
						Unit.AlreadyIn = false;
						Unit.SafeToClose = true;
						ModalResult = TModalResult.mrOk ;
					}
					Notebook.PageIndex = Notebook.PageIndex + Step;
					ListView.ItemIndex = Notebook.PageIndex + 1;
					ListView.Items [Notebook.PageIndex + 1].Selected = true;
					Unit.AlreadyIn = false;
				}
			}
			/// <summary>
			/// Every show starts again at page 0 with its item, index 1, selected, and clears
			/// SafeToClose so that closing asks again.
			/// </summary>
			public void FormShow(object Sender) 
			{
				ListView.HideSelection = false;
				ListView.ViewStyle = TViewStyle.vsList ;
				ListView.ViewStyle = TViewStyle.vsIcon ;
				ListView.Items [1].Selected = true;
				ListView.ItemIndex = 1;
				Notebook.PageIndex = 0;
				Unit.SafeToClose = false;
			}
			/// <summary>
			/// Files and Shortcuts each get an image list whose handle comes from SHGetFileInfo.
			/// ShareImages keeps the TImageList from destroying that handle when it is freed.
			/// </summary>
			public unsafe void FormCreate(object Sender) 
			{
				Timer.Interval = 100;
				Timer.Enabled = true;
				Files.SmallImages = new TImageList(this);
				_SHFILEINFO Info;
				Files.SmallImages.Handle  = (int)ShellAPI.Unit.SHGetFileInfo("" , 0 , out Info , (uint)sizeof(_SHFILEINFO) , 16385);
				Files.SmallImages.ShareImages = true;
				Shortcuts.SmallImages = new TImageList(this);
				Shortcuts.SmallImages.Handle  = (int)ShellAPI.Unit.SHGetFileInfo("" , 0 , out Info , (uint)sizeof(_SHFILEINFO) , 16385);
				Shortcuts.SmallImages.ShareImages = true;
			}
			/// <summary>
			/// Each tick re-selects the current page's item and recomputes which buttons, boxes and
			/// panels are enabled or visible from the current selections.
			/// </summary>
			public void TimerTimer(object Sender) 
			{
				ListView.Selected = ListView.Items [Notebook.PageIndex + 1];
				// The root feature, Features.Items[0], can never be renamed or deleted.
				RenameFeature.Enabled = !Equals(Features.Selected , Features.Items [0]);
				DeleteFeature.Enabled = !Equals(Features.Selected , Features.Items [0]);
				DeleteFiles.Enabled = Files.SelCount > 0;
				// Files and folders can be added only while a folder node other than the first is
				// selected.
				AddFiles.Enabled = Folders.Selected  != null  && Folders.Selected.AbsoluteIndex != 0;
				AddFolder.Enabled = Folders.Selected  != null  && Folders.Selected.AbsoluteIndex != 0;
				DeleteIcon.Enabled = Shortcuts.SelCount > 0;
				RenameIcon.Enabled = Shortcuts.SelCount == 1;
				StartMenu.Enabled = Shortcuts.SelCount == 1;
				Desktop.Enabled = Shortcuts.SelCount == 1;
				FileType.Enabled = Shortcuts.SelCount == 1;
				FileTypeText.Enabled = Shortcuts.SelCount == 1 && FileType.Checked ;
				NewRegKey.Enabled = RegKeys.Selected  != null  && RegKeys.Selected.AbsoluteIndex != 0;
				// Keys can be deleted, and values added, renamed or deleted, only on nodes of
				// level 2 or deeper, below a top key.
				DelRegKey.Enabled = RegKeys.Selected  != null  && RegKeys.Selected.AbsoluteIndex != 0 && RegKeys.Selected.Parent  != null  && RegKeys.Selected.Parent.Parent  != null ;
				NewRegVal.Enabled = DelRegKey.Enabled;
				RenRegVal.Enabled = DelRegKey.Enabled && RegValues.SelCount == 1;
				DelRegVal.Enabled = DelRegKey.Enabled && RegValues.SelCount != 0;
				// The theme name is compared in lower case: "impact" shows WarnPanel, and "impact"
				// or "modern" hides CustomPanel.
				WarnPanel.Visible = DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Theme.Text ) , "impact") == 0;
				CustomPanel.Visible = !(DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Theme.Text ) , "impact") == 0 || DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Theme.Text ) , "modern") == 0);
				BuildFolder.Enabled = CustomBuild.Checked ;
				BuildFolderBrowse.Enabled = CustomBuild.Checked ;
			}
			public void FeaturesEditing(object Sender, TTreeNode Node, ref bool AllowEdit) 
			{
				// Same rule as the timer: the root feature keeps its name.
				AllowEdit = !Equals(Node , Features.Items [0]);
			}
			public void RenameFeatureClick(object Sender) => Features.Selected.EditText ();
			public void DeleteFeatureClick(object Sender) 
			{
				// Descendant nodes are deleted with this node, so their rows go too. Each removal
				// shifts the later indices down by one, so each descendant in turn stands just after
				// this node.
				for (int i = Features.Selected.AbsoluteIndex + 1; i < Features.Items.Count && Features.Items [i].Level > Features.Selected.Level; i++)
					RemoveComponent(Features.Selected.AbsoluteIndex + 1);
				// Then the node's own rows are removed and later feature indices shift down again.
				// Example: the feature at 2 has a child at 3 and a sibling at 4. The loop removes
				// 3, so the sibling becomes 3; this call removes 2, so the sibling becomes 2,
				// matching its AbsoluteIndex once the tree node goes.
				RemoveComponent(Features.Selected.AbsoluteIndex);
				Features.Selected.Delete ();
			}
			public void NewFeatureClick(object Sender) 
			{
				Features.SetFocus ();
				TTreeNode Node = Features.Items.AddChild(Features.Selected , "New Feature");
				// Rows with a feature index at or above the new node's are raised by one, so they
				// still name the same feature. Example: a node added at 3 turns stored 3s into 4s.
				AdjustAddRemoveComponent(Node.AbsoluteIndex , true);
				Node.ImageIndex = 1;
				Node.SelectedIndex = 1;
				Node.Parent.Expand(true);
				Node.Selected = true;
				Node.EditText ();
			}
			public void NotebookPageChanged(object Sender) 
			{
				// Entering the Files, Shortcuts or Registry page rebuilds that page from Unit's
				// lists.
				if (DelphiSystem.Unit.CompareStrings(Notebook.ActivePage , "Files") == 0) UpdateFilesPage();
				if (DelphiSystem.Unit.CompareStrings(Notebook.ActivePage , "Shortcuts") == 0) PaintShortcuts();
				if (DelphiSystem.Unit.CompareStrings(Notebook.ActivePage , "Registry") == 0) UpdateRegistryPage();
			}
			public void AddFilesClick(object Sender) 
			{
				// Each chosen file becomes a row for the current feature and folder, and AddFile
				// skips any that are already there. The list is redrawn even when the dialog is
				// cancelled.
				if (FilesAddDialog.Execute ()) 
				{
					int Count = FilesAddDialog.Files.Count ;
					int i = 1;
					if (Count >= i) do 
					{
						AddFile(FilesFeatures.ItemIndex , Folders.Selected.AbsoluteIndex , FilesAddDialog.Files [i - 1]);
						i++;
					} while(i !=  Count + 1);
				}
				FoldersChange(this , Folders.Selected);
			}
			public void AddFolderClick(object Sender) 
			{
				string Dir = "";
				// A chosen folder is stored as one wildcard entry, AssertDir of the folder
				// followed by "*.*", not as the files inside it.
				if (FileCtrl.Unit.SelectDirectory("Add Folder" , "" , ref Dir , TSelectDirExtOpts.sdNewUI ) && DelphiSystem.Unit.CompareStrings(Dir , "") != 0) AddFile(FilesFeatures.ItemIndex , Folders.Selected.AbsoluteIndex , mUtils.Unit.AssertDir(Dir) + "*.*");
				FoldersChange(this , Folders.Selected);
			}
			/// <summary>
			/// slFiles holds rows of three strings: feature index, folder AbsoluteIndex, path. Rows
			/// start at 0-based positions that are multiples of 3, which is what the (i - 1) % 3
			/// test checks.
			/// </summary>
			public void FoldersChange(object Sender, TTreeNode Node) 
			{
				Files.Items.Clear ();
				int i;
				int Count = Unit.slFiles.Count ;
				i = 1;
				if (Count >= i) do 
				{
					// i runs from 1 to Count, so an empty list skips the loop, and i - 1 is the
					// 0-based index. Example: with slFiles "0","3","a.exe","1","3","b.dll",
					// feature 0 and folder 3, i = 1 lists a.exe and i = 4 is skipped for feature
					// 1.
					if ((i - 1) % 3 == 0 && SysUtils.Unit.StrToInt(Unit.slFiles [i - 1]) == FilesFeatures.ItemIndex  && SysUtils.Unit.StrToInt(Unit.slFiles [i]) == Folders.Selected.AbsoluteIndex ) Unit.AddListItem(Unit.slFiles [i + 1] , Files);
					i++;
				} while(i !=  Count + 1);
			}
			public void FilesFeaturesChange(object Sender) => FoldersChange(this , Folders.Selected);
			/// <summary>
			/// Items are walked from last to first, so deleting one does not shift those still to
			/// visit. For each selected item, the first row from the end with the same feature,
			/// folder and path (path compared ignoring case) loses its three strings. Each Delete
			/// at j - 1 pulls the next string into that position.
			/// </summary>
			public void DeleteFilesClick(object Sender) 
			{
				int j;
				int i = Files.Items.Count ;
				if (i >= 1) do 
				{
					if (Files.Items [i - 1].Selected ) 
					{
						j = Unit.slFiles.Count ;
						if (j >= 1) do 
						{
							if ((j - 1) % 3 == 0 && SysUtils.Unit.StrToInt(Unit.slFiles [j - 1]) == FilesFeatures.ItemIndex  && SysUtils.Unit.StrToInt(Unit.slFiles [j]) == Folders.Selected.AbsoluteIndex  && DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Unit.slFiles [j + 1]) , SysUtils.Unit.LowerCase(Files.Items [i - 1].Caption )) == 0) 
							{
								Unit.slFiles.Delete(j - 1);
								Unit.slFiles.Delete(j - 1);
								Unit.slFiles.Delete(j - 1);
								Files.Items [i - 1].Delete ();
								break;
							}
							j--;
						} while(j !=  0);
					}
					i--;
				} while(i !=  0);
			}
			public void NewIconClick(object Sender) 
			{
				if (mwizardbrowse.Unit.WizardBrowse.ShowModal() == Borland.Vcl.Controls.Unit.mrOk ) 
				{
					int i, Count;
					bool Exists = false;
					Count = Unit.slShortcuts.Count ;
					i = 1;
					if (Count >= i) do 
					{
						// A shortcut is unique by path, compared ignoring case against the first
						// string of each six-string row.
						if ((i - 1) % 6 == 0 && DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(mwizardbrowse.Unit.BrowseSelectedFile) , SysUtils.Unit.LowerCase(Unit.slShortcuts [i - 1])) == 0) 
						{
							Exists = true;
							break;
						}
						i++;
					} while(i !=  Count + 1);
					if (!Exists) 
					{
						// The new row is the path, start menu TRUE, desktop FALSE, file type
						// FALSE, an empty file type text, then the caption.
						Unit.slShortcuts.Add(mwizardbrowse.Unit.BrowseSelectedFile);
						Unit.slShortcuts.Add("TRUE");
						Unit.slShortcuts.Add("FALSE");
						Unit.slShortcuts.Add("FALSE");
						Unit.slShortcuts.Add("");
						// A folder entry ends in "*.*", so its bare name is "*", and the caption
						// comes from the last folder in its path instead.
						if (DelphiSystem.Unit.CompareStrings(mUtils.Unit.ExtractFileNameOnly(mwizardbrowse.Unit.BrowseSelectedFile) , "*") != 0) Unit.slShortcuts.Add(mUtils.Unit.ExtractFileNameOnly(mwizardbrowse.Unit.BrowseSelectedFile)) ; else Unit.slShortcuts.Add(mUtils.Unit.ExtractFileNameOnly(mUtils.Unit.DeAssertDir(SysUtils.Unit.ExtractFilePath(mwizardbrowse.Unit.BrowseSelectedFile))));
						PaintShortcuts();
					}
				}
			}
			public void ShortcutsChange(object Sender, TListItem Item, TItemChange Change) 
			{
				if (Change == TItemChange.ctState && Item.Selected ) 
				{
					// Item.Index * 6 finds the item's row, since PaintShortcuts adds one item per
					// row in list order. Example: item 2 reads strings 13, 14 and 15 as flags and
					// 16 as the file type text.
					StartMenu.Checked = DelphiSystem.Unit.CompareStrings(Unit.slShortcuts [Item.Index * 6 + 1] , "TRUE") == 0;
					Desktop.Checked = DelphiSystem.Unit.CompareStrings(Unit.slShortcuts [Item.Index * 6 + 2] , "TRUE") == 0;
					FileType.Checked = DelphiSystem.Unit.CompareStrings(Unit.slShortcuts [Item.Index * 6 + 3] , "TRUE") == 0;
					FileTypeText.Text = Unit.slShortcuts [Item.Index * 6 + 4];
				}
			}
			/// <summary>
			/// This handler and the next three write their control back into the selected
			/// shortcut's row at the offsets ShortcutsChange reads.
			/// </summary>
			public void StartMenuClick(object Sender) => Unit.slShortcuts [Shortcuts.Selected.Index * 6 + 1] = mUtils.Unit.BoolToStr(StartMenu.Checked);
			public void DesktopClick(object Sender) => Unit.slShortcuts [Shortcuts.Selected.Index * 6 + 2] = mUtils.Unit.BoolToStr(Desktop.Checked);
			public void FileTypeClick(object Sender) => Unit.slShortcuts [Shortcuts.Selected.Index * 6 + 3] = mUtils.Unit.BoolToStr(FileType.Checked);
			public void FileTypeTextChange(object Sender) => Unit.slShortcuts [Shortcuts.Selected.Index * 6 + 4] = FileTypeText.Text;
			public void RenameIconClick(object Sender) => Shortcuts.Selected.EditCaption ();
			public void DeleteIconClick(object Sender) 
			{
				int Count = 6;
				do 
				{
					// Each Delete at the row's start pulls the next string there, so six calls
					// remove the whole row.
					Unit.slShortcuts.Delete(Shortcuts.Selected.Index * 6);
					Count--;
				} while(Count !=  0);
				Shortcuts.Selected.Delete ();
			}
			public void NewRegKeyClick(object Sender) 
			{
				int Number;
				TTreeNode Node;
				string KeyName = "New Key";
				Number = 0;
				// Tries "New Key", then "New Key 1", "New Key 2" and so on, until no sibling has
				// that name, ignoring case.
				while (!IsNameUnique(RegKeys.Selected , KeyName)) 
				{
					Number++;
					KeyName = "New Key " + SysUtils.Unit.IntToStr(Number);
				}
				Node = RegKeys.Items.AddChild(RegKeys.Selected , KeyName);
				Node.ImageIndex = 1;
				Node.SelectedIndex = 0;
				Node.Parent.Expand(true);
				Node.Selected = true;
				// RegKeys is editable only for this rename, and RegKeysEdited sets ReadOnly back.
				// The new key gets no slReg rows until a value is added to it.
				RegKeys.ReadOnly = false;
				Node.EditText ();
			}
			public void DelRegKeyClick(object Sender) 
			{
				int i;
				bool Asked = false;
				i = Unit.slReg.Count ;
				if (i >= 1) do 
				{
					// Every row of any feature whose key path resolves to the selected node, or to
					// a node below it, is removed. Walking backwards keeps deletions from skipping
					// rows.
					if ((i - 1) % 6 == 0 && IsRegNodeOrSub(RegKeys.Selected , DeriveNodeFromPath(SysUtils.Unit.StrToInt(Unit.slReg [i]) , Unit.slReg [i + 1]))) 
					{
						if (!Asked) 
						{
							// The question is asked once, at the first match. Answering No (IDNO)
							// leaves everything unchanged, because nothing has been deleted yet.
							if (Forms.Unit.Application.MessageBox("Are you sure you wish to delete this key and all subkeys across all features?" , "Project Wizard" , Borland.Vcl.Windows.Unit.MB_YESNO + Borland.Vcl.Windows.Unit.MB_ICONQUESTION) == Borland.Vcl.Windows.Unit.IDNO ) 
							{
								return;
							}
							Asked = true;
						}
						Unit.slReg.Delete(i - 1);
						Unit.slReg.Delete(i - 1);
						Unit.slReg.Delete(i - 1);
						Unit.slReg.Delete(i - 1);
						Unit.slReg.Delete(i - 1);
						Unit.slReg.Delete(i - 1);
					}
					i--;
				} while(i !=  0);
				RegKeys.Selected.Delete ();
			}
			public void RenRegKeyClick(object Sender) => RegKeys.Selected.EditText ();
			public void RegKeysEdited(object Sender, TTreeNode Node, ref string S) 
			{
				// A name already used by a sibling, ignoring case, is swapped back to the text
				// cached when editing began.
				if (!IsNameUnique(Node.Parent , S)) S = Unit.EditCache;
				RegKeys.ReadOnly = true;
			}
			public void RegKeysEditing(object Sender, TTreeNode Node, ref bool AllowEdit) 
			{
				// The root and the top keys can't be renamed. For any other node, the old text is
				// cached for RegKeysEdited.
				if (Node.Parent  == null  || Node.Parent.Parent  == null ) AllowEdit = false; else Unit.EditCache = Node.Text ;
			}
			public void DelRegValClick(object Sender) 
			{
				int j;
				int i = RegValues.Items.Count ;
				if (i >= 1) do 
				{
					if (RegValues.Items [i - 1].Selected ) 
					{
						j = Unit.slReg.Count ;
						if (j >= 1) do 
						{
							// A value row matches on feature, top key index, key path and value
							// name, with the last two compared ignoring case.
							if ((j - 1) % 6 == 0 && SysUtils.Unit.StrToInt(Unit.slReg [j - 1]) == RegFeatures.ItemIndex  && SysUtils.Unit.StrToInt(Unit.slReg [j]) == GetRegParentNode(RegKeys.Selected).Index  && DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Unit.slReg [j + 1]) , SysUtils.Unit.LowerCase(GetRegPath(RegKeys.Selected))) == 0 && DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Unit.slReg [j + 2]) , SysUtils.Unit.LowerCase(RegValues.Items [i - 1].Caption )) == 0) 
							{
								Unit.slReg.Delete(j - 1);
								Unit.slReg.Delete(j - 1);
								Unit.slReg.Delete(j - 1);
								Unit.slReg.Delete(j - 1);
								Unit.slReg.Delete(j - 1);
								Unit.slReg.Delete(j - 1);
								RegValues.Items [i - 1].Delete ();
								break;
							}
							j--;
						} while(j !=  0);
					}
					i--;
				} while(i !=  0);
			}
			public void RegKeysChange(object Sender, TTreeNode Node) 
			{
				RegValues.Items.Clear ();
				// Nothing is listed for the root node. For other nodes, the current feature's rows
				// under the selected key are shown.
				if (Node.Parent  != null ) 
				{
					int i;
					int Count = Unit.slReg.Count ;
					i = 1;
					if (Count >= i) do 
					{
						if ((i - 1) % 6 == 0 && SysUtils.Unit.StrToInt(Unit.slReg [i - 1]) == RegFeatures.ItemIndex  && SysUtils.Unit.StrToInt(Unit.slReg [i]) == GetRegParentNode(RegKeys.Selected).Index  && DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Unit.slReg [i + 1]) , SysUtils.Unit.LowerCase(GetRegPath(RegKeys.Selected))) == 0) AddRegListItem(Unit.slReg [i + 2] , Unit.slReg [i + 3] , DelphiSystem.Unit.CompareStrings(Unit.slReg [i + 4] , "TRUE") == 0 , RegValues);
						i++;
					} while(i !=  Count + 1);
				}
			}
			public void NewRegValClick(object Sender) 
			{
				// The edit dialog is also filled by RenRegValClick, so its fields are cleared
				// before a new value is entered.
				mwizardedit.Unit.WizardEdit.ValueName.Text = "";
				mwizardedit.Unit.WizardEdit.ValueData.Text = "";
				mwizardedit.Unit.WizardEdit.ValueWord.Checked = false;
				if (mwizardedit.Unit.WizardEdit.ShowModal() == Borland.Vcl.Controls.Unit.mrOk ) 
				{
					// AddReg leaves slReg unchanged if the feature already has a value of that
					// name under this key.
					AddReg(RegFeatures.ItemIndex , GetRegParentNode(RegKeys.Selected).Index , GetRegPath(RegKeys.Selected) , mwizardedit.Unit.WizardEdit.ValueName.Text , mwizardedit.Unit.WizardEdit.ValueData.Text , mwizardedit.Unit.WizardEdit.ValueWord.Checked);
					RegKeysChange(this , RegKeys.Selected);
				}
			}
			public void RegFeaturesChange(object Sender) => RegKeysChange(this , RegKeys.Selected);
			public void RenRegValClick(object Sender) 
			{
				int j;
				int i = RegValues.Items.Count ;
				if (i >= 1) do 
				{
					if (RegValues.Items [i - 1].Selected ) 
					{
						j = Unit.slReg.Count ;
						if (j >= 1) do 
						{
							if ((j - 1) % 6 == 0 && SysUtils.Unit.StrToInt(Unit.slReg [j - 1]) == RegFeatures.ItemIndex  && SysUtils.Unit.StrToInt(Unit.slReg [j]) == GetRegParentNode(RegKeys.Selected).Index  && DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Unit.slReg [j + 1]) , SysUtils.Unit.LowerCase(GetRegPath(RegKeys.Selected))) == 0 && DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Unit.slReg [j + 2]) , SysUtils.Unit.LowerCase(RegValues.Items [i - 1].Caption )) == 0) 
							{
								mwizardedit.Unit.WizardEdit.ValueName.Text = Unit.slReg [j + 2];
								mwizardedit.Unit.WizardEdit.ValueData.Text = Unit.slReg [j + 3];
								mwizardedit.Unit.WizardEdit.ValueWord.Checked = DelphiSystem.Unit.CompareStrings(Unit.slReg [j + 4] , "TRUE") == 0;
								// Cancel leaves the row as it was and moves on to the next
								// selected item.
								if (mwizardedit.Unit.WizardEdit.ShowModal() != Borland.Vcl.Controls.Unit.mrOk ) 
								{
									break;
								}
								// The edited name, data and word flag overwrite the row in place,
								// and the list is then rebuilt from slReg.
								Unit.slReg [j + 2] = mwizardedit.Unit.WizardEdit.ValueName.Text;
								Unit.slReg [j + 3] = mwizardedit.Unit.WizardEdit.ValueData.Text;
								Unit.slReg [j + 4] = mUtils.Unit.BoolToStr(mwizardedit.Unit.WizardEdit.ValueWord.Checked);
								RegKeysChange(this , RegKeys.Selected);
								break;
							}
							j--;
						} while(j !=  0);
					}
					i--;
				} while(i !=  0);
			}
			/// <summary>
			/// The show command SW_SHOW shows the window normally.
			/// </summary>
			public void BitBtn9Click(object Sender) => ShellAPI.Unit.ShellExecute(Handle , "open" , mUtils.Unit.EXEDIR + "dialogs\\" + Theme.Text  + "\\" + Theme.Text  , "" , "" , Borland.Vcl.Windows.Unit.SW_SHOW);
			public void ThemeChange(object Sender) 
			{
				// The preview is ad.bmp in the theme's folder under EXEDIR's dialogs folder; an
				// empty theme name loads nothing.
				if (DelphiSystem.Unit.CompareStrings(Theme.Text , "") != 0) DlgPreview.Picture.Bitmap.LoadFromFile(mUtils.Unit.EXEDIR + "dialogs\\" + Theme.Text  + "\\" + "ad.bmp");
			}
			public void BuildFolderBrowseClick(object Sender) 
			{
				string Dir = "";
				// A cancelled or empty choice leaves BuildFolder unchanged.
				if (FileCtrl.Unit.SelectDirectory("Build Folder:" , "" , ref Dir , TSelectDirExtOpts.sdNewUI ) && DelphiSystem.Unit.CompareStrings(Dir , "") != 0) BuildFolder.Text = mUtils.Unit.AssertDir(Dir);
			}
			public void dotNETClick(object Sender) 
			{
				// Checking dotNET also checks msi20 and sets MinimumOS to item 2 and MinimumIE to
				// item 8. Unchecking it changes nothing else.
				if (dotNET.Checked ) 
				{
					if (!msi20.Checked ) msi20.Checked = true;
					MinimumOS.ItemIndex = 2;
					MinimumIE.ItemIndex = 8;
				}
			}
			public void JSharpClick(object Sender) 
			{
				// Checking JSharp also checks dotNET and applies dotNETClick's settings.
				if (JSharp.Checked  && !dotNET.Checked ) 
				{
					dotNET.Checked = true;
					dotNETClick(this);
				}
			}
			public void FormCloseQuery(object Sender, ref bool CanClose) 
			{
				// The flag value makes the message box ask Yes/No with a
				// question icon, with No as the default.
				if (Unit.SafeToClose) CanClose = true; else CanClose = Forms.Unit.Application.MessageBox("You will lose all your changes if you close the wizard now. Are you sure?" , "Project Wizard" , 292) == Borland.Vcl.Windows.Unit.IDYES ;
			}
			/// <summary>
			/// A renamed caption is stored at offset 5 of the row, where PaintShortcuts reads it.
			/// </summary>
			public void ShortcutsEdited(object Sender, TListItem Item, ref string S) => Unit.slShortcuts [Shortcuts.Selected.Index * 6 + 5] = S;
			public void RegValuesDblClick(object Sender) 
			{
				if (RegValues.Selected  != null ) RenRegValClick(this);
			}
			public void DirectXClick(object Sender) 
			{
				// Same MinimumOS item that dotNETClick sets.
				if (DirectX.Checked ) MinimumOS.ItemIndex = 2;
			}
			public void UpdateFilesPage() 
			{
				// FilesFeatures is refilled from the Features tree, then the first feature and the
				// fourth folder node are selected and the file list is drawn.
				Unit.MigrateFeatures(Features , FilesFeatures);
				FilesFeatures.ItemIndex = 0;
				Folders.Items [3].Selected = true;
				FoldersChange(this , Folders.Selected);
			}
			public void UpdateRegistryPage() 
			{
				// The feature list is refilled, the whole key tree is expanded, and the node at
				// AbsoluteIndex 1 is selected.
				Unit.MigrateFeatures(Features , RegFeatures);
				RegFeatures.ItemIndex = 0;
				RegKeys.Items [0].Expand(true);
				RegKeys.Items [1].Selected = true;
			}
			public bool IsNameUnique(TTreeNode Parent, string Name) 
			{
				int Count, i;
				bool Result = true;
				Count = Parent.Count ;
				i = 1;
				if (Count >= i) do 
				{
					// Compares Name with each direct child of Parent, ignoring case; a parent with
					// no children gives true.
					if (DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Parent [i - 1].Text ) , SysUtils.Unit.LowerCase(Name)) == 0) 
					{
						Result = false;
						break;
					}
					i++;
				} while(i !=  Count + 1);
				return Result;
			}
			public TListItem AddRegListItem(string Item, string Value, bool Word, TListView List) {
			    TListItem Result = List.Items.Add();
			    Result.Caption = Item;
			    Result.SubItems.Add(Value);
			    // Image 0 marks a row whose word flag is set, image 1 any other row.
			    if (Word) Result.ImageIndex = 0; else Result.ImageIndex = 1;
			    return Result;
			}
			public void AddFile(int ComponentIndex, int FolderIndex, string FileName) 
			{
				int i, Count;
				bool Exists = false;
				Count = Unit.slFiles.Count ;
				i = 1;
				if (Count >= i) do 
				{
					// A file already stored for the same feature and folder, path compared
					// ignoring case, is not added twice.
					if ((i - 1) % 3 == 0 && SysUtils.Unit.StrToInt(Unit.slFiles [i - 1]) == ComponentIndex  && SysUtils.Unit.StrToInt(Unit.slFiles [i]) == FolderIndex  && DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(FileName) , SysUtils.Unit.LowerCase(Unit.slFiles [i + 1])) == 0) 
					{
						Exists = true;
						break;
					}
					i++;
				} while(i !=  Count + 1);
				if (!Exists) 
				{
					Unit.slFiles.Add(SysUtils.Unit.IntToStr(ComponentIndex));
					Unit.slFiles.Add(SysUtils.Unit.IntToStr(FolderIndex));
					Unit.slFiles.Add(FileName);
				}
			}
			/// <summary>
			/// The walk goes backwards over rows. The path is read after the first two strings are
			/// deleted, because it has then moved to i - 1. Shortcuts to that path are removed as
			/// well.
			/// </summary>
			public void RemoveAllComponentFiles(int ComponentIndex) 
			{
				int i = Unit.slFiles.Count ;
				if (i >= 1) do 
				{
					if ((i - 1) % 3 == 0 && SysUtils.Unit.StrToInt(Unit.slFiles [i - 1]) == ComponentIndex) 
					{
						Unit.slFiles.Delete(i - 1);
						Unit.slFiles.Delete(i - 1);
						RemoveAllFileShortcuts(Unit.slFiles [i - 1]);
						Unit.slFiles.Delete(i - 1);
					}
					i--;
				} while(i !=  0);
			}
			public void RemoveComponent(int ComponentIndex) 
			{
				// Rows are removed before renumbering. Renumbering first would move the next
				// feature's rows onto this index, and they would then be removed as well. Example:
				// deleting feature 2 drops its rows, then 3 becomes 2 and 4 becomes 3.
				RemoveAllComponentFiles(ComponentIndex);
				RemoveAllRegEntries(ComponentIndex);
				AdjustAddRemoveComponent(ComponentIndex , false);
			}
			public void AdjustAddRemoveComponent(int ComponentIndex, bool Add) 
			{
				int i, Delta;
				// Only slFiles and slReg carry feature indices; shortcut rows are keyed by path.
				// Example: removing feature 2 turns stored 3s into 2s, and adding at 2 turns
				// stored 2s into 3s.
				if (Add) Delta = 1 ; else Delta = -1;
				i = Unit.slFiles.Count ;
				if (i >= 1) do 
				{
					if ((i - 1) % 3 == 0 && SysUtils.Unit.StrToInt(Unit.slFiles [i - 1]) >= ComponentIndex) Unit.slFiles [i - 1] = SysUtils.Unit.IntToStr(SysUtils.Unit.StrToInt(Unit.slFiles [i - 1]) + Delta);
					i--;
				} while(i !=  0);
				i = Unit.slReg.Count ;
				if (i >= 1) do 
				{
					if ((i - 1) % 6 == 0 && SysUtils.Unit.StrToInt(Unit.slReg [i - 1]) >= ComponentIndex) Unit.slReg [i - 1] = SysUtils.Unit.IntToStr(SysUtils.Unit.StrToInt(Unit.slReg [i - 1]) + Delta);
					i--;
				} while(i !=  0);
			}
			public void PaintShortcuts() 
			{
				// Rebuilt in row order so that item index times six finds the row. The caption is
				// taken from offset 5, and the path is shown as the sub-item.
				Shortcuts.Clear ();
				int i;
				int Count = Unit.slShortcuts.Count ;
				i = 1;
				if (Count >= i) do 
				{
					if ((i - 1) % 6 == 0) 
					{
						TListItem Item = Unit.AddListItem(Unit.slShortcuts [i - 1] , Shortcuts);
						Item.Caption = Unit.slShortcuts [i + 4];
						Item.SubItems.Add(Unit.slShortcuts [i - 1]);
					}
					i++;
				} while(i !=  Count + 1);
			}
			public void AddReg(int ComponentIndex, int FolderIndex, string KeyName, string ValueName, string ValueSetting, bool Word) {
			    int i, Count;
			    bool Exists = false;
			    Count = Unit.slReg.Count;
			    i = 1;
			    if (Count >= i) do {
			        // A duplicate has the same feature, top key, key path and value name, the last
			        // two ignoring case; data and the word flag are not compared.
			        if ((i - 1) % 6 == 0 &&
			            SysUtils.Unit.StrToInt(Unit.slReg[i - 1]) == ComponentIndex &&
			            SysUtils.Unit.StrToInt(Unit.slReg[i]) == FolderIndex &&
			            DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(KeyName), SysUtils.Unit.LowerCase(Unit.slReg[i + 1])) == 0 &&
			            DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(ValueName), SysUtils.Unit.LowerCase(Unit.slReg[i + 2])) == 0) {
			                Exists = true;
			                break;
			            }
			        i++;
			    } while (i != Count + 1);
			    if (!Exists) {
			        Unit.slReg.Add(SysUtils.Unit.IntToStr(ComponentIndex));
			        Unit.slReg.Add(SysUtils.Unit.IntToStr(FolderIndex));
			        Unit.slReg.Add(KeyName);
			        Unit.slReg.Add(ValueName);
			        Unit.slReg.Add(ValueSetting);
			        Unit.slReg.Add(mUtils.Unit.BoolToStr(Word));
			    }
			}
			public string GetRegPath(TTreeNode Node) {
			    string Result = "";
			    // Joins node names upward with backslashes, stopping at the top key, whose name is
			    // left out. Example: root, HKLM, Software, App with App selected gives
			    // "Software\App". A top key gives "". Node must have a parent.
			    while (Node.Parent.Parent != null) {
			        if (DelphiSystem.Unit.CompareStrings(Result, "") == 0) Result = Node.Text; else Result = Node.Text + "\\" + Result;
			        Node = Node.Parent;
			    }
			    return Result;
			}
			public TTreeNode GetRegParentNode(TTreeNode Node) {
			    TTreeNode Result = Node;
			    while (Result.Parent.Parent != null) Result = Result.Parent;
			    return Result;
			}
			public bool IsRegNodeOrSub(TTreeNode Node, TTreeNode Test) {
			    bool Result = false;
			    // Climbs from Test while it is not above Node's level; meeting Node means Test is
			    // Node or lies under it. Example: with Node at level 2 and Test at level 4, Test
			    // and its two ancestors are checked.
			    while (Test.Level >= Node.Level) {
			        if (Equals(Test, Node)) {
			            Result = true;
			            break;
			        }
			        Test = Test.Parent;
			    }
			    return Result;
			}
			public TTreeNode DeriveNodeFromPath(int FolderIndex, string KeyName) {
			    int i, Stop;
			    // Starts at the stored top key and follows the path one segment at a time,
			    // matching child names exactly, with case; a missing segment throws an exception.
			    // Example: "Software\App" takes "Software" and leaves "App"; Pos then gives 0,
			    // Copy yields "", and "App" is taken as the last segment. An empty path returns
			    // the top key.
			    TTreeNode Node = RegKeys.Items[0][FolderIndex];
			    while (DelphiSystem.Unit.CompareStrings(KeyName, "") != 0) {
			        string Test;
			        bool Found;
			        Test = DelphiSystem.Unit.Copy(KeyName, 1, DelphiSystem.Unit.Pos("\\", KeyName) - 1);
			        if (DelphiSystem.Unit.CompareStrings(Test, "") != 0) DelphiSystem.Unit.Delete(ref KeyName, 1, Test.Length + 1); else {
			            Test = KeyName;
			            KeyName = "";
			        }
			        Found = false;
			        Stop = Node.Count;
			        i = 1;
			        if (Stop >= i) {
			            Stop++;
			            do {
			                if (DelphiSystem.Unit.CompareStrings(Node[i - 1].Text, Test) == 0) {
			                    Node = Node[i - 1];
			                    Found = true;
			                    break;
			                }
			                i++;
			            } while (i != Stop);
			        }
			        if (!Found) throw new Exception("Path " + KeyName + " not found!");
			    }
			    return Node;
			}
			public void RemoveAllRegEntries(int ComponentIndex) {
			    int i = Unit.slReg.Count;
			    if (i >= 1) do {
			        // Walks backwards and deletes the six strings of each row of that feature, so
			        // rows not yet visited keep their positions.
			        if ((i - 1) % 6 == 0 &&
			            SysUtils.Unit.StrToInt(Unit.slReg[i - 1]) == ComponentIndex) {
			                Unit.slReg.Delete(i - 1);
			                Unit.slReg.Delete(i - 1);
			                Unit.slReg.Delete(i - 1);
			                Unit.slReg.Delete(i - 1);
			                Unit.slReg.Delete(i - 1);
			                Unit.slReg.Delete(i - 1);
			            }
			        i--;
			    } while (i != 0);
			}
			public void RemoveAllFileShortcuts(string Name) {
			    int i = Unit.slShortcuts.Count;
			    if (i >= 1) do {
			        // Removes every shortcut row whose path equals Name ignoring case, walking
			        // backwards for the same reason.
			        if ((i - 1) % 6 == 0 &&
			            DelphiSystem.Unit.CompareStrings(SysUtils.Unit.LowerCase(Name), SysUtils.Unit.LowerCase(Unit.slShortcuts[i - 1])) == 0) {
			                Unit.slShortcuts.Delete(i - 1);
			                Unit.slShortcuts.Delete(i - 1);
			                Unit.slShortcuts.Delete(i - 1);
			                Unit.slShortcuts.Delete(i - 1);
			                Unit.slShortcuts.Delete(i - 1);
			                Unit.slShortcuts.Delete(i - 1);
			            }
			        i--;
			    } while (i != 0);
			}
			/// <summary>
			/// Runs Unit's static constructor first, so that its lists are set up before any wizard
			/// is made.
			/// </summary>
			static TWizard() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
			/// <summary>
			/// This constructor and the next match the two creation overrides in TWizard.Meta.
			/// </summary>
			public TWizard(System.ComponentModel.Component AOwner) : base(AOwner) 
			{
			}
			public TWizard(System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.In] wf a = default(wf)) : base(AOwner, Dummy, a) 
			{
			}
	}
}
