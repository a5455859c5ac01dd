/*
 * Saves the open installer project as two text files, loads a script file back into shared string
 * lists, and draws each script entry as one line of the Script list box. The project file holds
 * the script file name, then the dialog-file, support-file, breakpoint and watch lists, each ended
 * by a "$" line, then the settings one per line. The script file holds types, references, the
 * per-kind parameter lists, comments and fetches, each ended by "$". ScriptTypes,
 * ScriptReferences, ScriptComments, ScriptFetches, Breakpoints, RenderCache and Script.Items are
 * parallel lists indexed by script position, so inserts and deletes touch all of them together.
 * Edits set Dirty, a save clears it, and closing checks it.
 */
namespace qualara
{
	using System;
	
	
	public partial class Tui : Borland.Vcl.Forms.TForm
	{
		
		/// <summary>
		/// Writes the project to CurrentProjectName, or hands off to SaveExistingProjectAs when
		/// there is no name yet. OldDir is where the dialog and support files are now. When it
		/// differs from PROJDIR, each listed file is copied into PROJDIR while its name is written,
		/// which is how a Save As moves them along.
		/// </summary>
		public bool SaveExistingProject(string OldDir)
		{
			int C1;
			int C2;
			System.IO.StreamWriter ScriptFileObj;
			
			// Only the Save As branch can change this, so the check on the else branch always
			// passes.
			bool SaveExistingProjectResult = true;
			Borland.Delphi.System.Text F = default(Borland.Delphi.System.Text);
			if ((Borland.Delphi.System.Unit.CompareStrings(Unit.CurrentProjectName, "") == 0))
			{
				SaveExistingProjectResult = SaveExistingProjectAs();
			} else
			{
				if (SaveExistingProjectResult)
				{
					// With no script file name yet, one is built from the project's name plus
					// ".mia" and kept for later saves.
					if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptFile, "") == 0))
					{
						Unit.ScriptFile = (mUtils.Unit.ExtractFileNameOnly(Unit.CurrentProjectName) + ".mia");
					}
					Borland.Delphi.System.Unit.AssignFile(ref F, Unit.CurrentProjectName);
					// Rewrite truncates any existing project file. The first line is the script
					// file name.
					Borland.Delphi.System.Unit.Rewrite(F);
					F.WriteWideString(Unit.ScriptFile, 0).WriteLn();
					{
						// Loop idiom used throughout: a 1-based counter runs to Count, and Last is
						// bumped by one so the do-while stops after the final item. An empty list
						// skips the body through the Last >= C2 test. For example, Count 3 gives
						// Last 4 and writes indexes 0, 1 and 2.
						int Last = Unit.DialogFiles.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									F.WriteWideString(Unit.DialogFiles.get_Strings((C2 - 1)), 0).WriteLn();
									// A plain save passes PROJDIR itself, so nothing is copied.
									// CopyFile is called with bFailIfExists false, so an existing
									// target is overwritten.
									if ((Borland.Delphi.System.Unit.CompareStrings(OldDir, mUtils.Unit.PROJDIR) != 0))
									{
										Borland.Vcl.Windows.Unit.CopyFile((OldDir + Unit.DialogFiles.get_Strings((C2 - 1))), (mUtils.Unit.PROJDIR + Unit.DialogFiles.get_Strings((C2 - 1))), ((Borland.Delphi.System.LongBool)0));
									}
									C2++;
								} while ((C2 != Last));
						}
					}
					// Each "$" line closes a section. Items are written one per line with no
					// escaping, so a list item that is exactly "$" would end its section early for
					// a reader.
					F.WriteWideChar('$', 0).WriteLn();
					{
						int Last = Unit.SupportFiles.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									F.WriteWideString(Unit.SupportFiles.get_Strings((C2 - 1)), 0).WriteLn();
									if ((Borland.Delphi.System.Unit.CompareStrings(OldDir, mUtils.Unit.PROJDIR) != 0))
									{
										Borland.Vcl.Windows.Unit.CopyFile((OldDir + Unit.SupportFiles.get_Strings((C2 - 1))), (mUtils.Unit.PROJDIR + Unit.SupportFiles.get_Strings((C2 - 1))), ((Borland.Delphi.System.LongBool)0));
									}
									C2++;
								} while ((C2 != Last));
						}
					}
					F.WriteWideChar('$', 0).WriteLn();
					{
						// Breakpoints has one entry per script line, since RenderInsertScript and
						// RenderDeleteScript keep it in step with the script.
						int Last = Unit.Breakpoints.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									F.WriteWideString(Unit.Breakpoints.get_Strings((C2 - 1)), 0).WriteLn();
									C2++;
								} while ((C2 != Last));
						}
					}
					F.WriteWideChar('$', 0).WriteLn();
					{
						int Last = Unit.VarWatches.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									F.WriteWideString(Unit.VarWatches.get_Strings((C2 - 1)), 0).WriteLn();
									C2++;
								} while ((C2 != Last));
						}
					}
					// The settings that follow have no separators or keys. Any reader must take
					// them in exactly this order, so a new field has to be added at the same place
					// on both sides.
					F.WriteWideChar('$', 0).WriteLn();
					F.WriteInteger(Unit.ProjectStruct.BuildLayout, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.CompressProfile, 0).WriteLn();
					F.WriteBoolean(Unit.ProjectStruct.BuildInFolder, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.BuildCustomFolder, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Manufacturer, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Name, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Code, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.UpgradeCode, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Version, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Language, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Title, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Subject, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Author, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Comments, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.Revision, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.arPublisher, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.arContact, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.arHelp, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.arUpdates, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.arComments, 0).WriteLn();
					F.WriteBoolean(Unit.ProjectStruct.BuildDebug, 0).WriteLn();
					F.WriteWideString(Unit.ProjectStruct.OutputFile, 0).WriteLn();
					F.WriteBoolean(Unit.ProjectStruct.AutoIncrement, 0).WriteLn();
					// The project file is closed before the script file is opened.
					Borland.Delphi.System.Unit.CloseFile(F);
					// A ScriptFile that carries a directory part is used as written. A bare name
					// is placed in the project's folder, matching how LoadScript resolves a name
					// with no path. The old file is deleted before StreamWriter recreates it.
					if ((Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.ExtractFileName(Unit.ScriptFile), Unit.ScriptFile) != 0))
					{
						Borland.Vcl.SysUtils.Unit.DeleteFile(Unit.ScriptFile);
						ScriptFileObj = new System.IO.StreamWriter(Unit.ScriptFile);
					} else
					{
						Borland.Vcl.SysUtils.Unit.DeleteFile((mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Unit.CurrentProjectName)) + Unit.ScriptFile));
						ScriptFileObj = new System.IO.StreamWriter((mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Unit.CurrentProjectName)) + Unit.ScriptFile));
					}
					{
						int Last = Unit.ScriptTypes.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									ScriptFileObj.WriteLine(Unit.ScriptTypes.get_Strings((C2 - 1)));
									C2++;
								} while ((C2 != Last));
						}
					}
					// WriteLine(char) writes the single "$" character and a line break.
					ScriptFileObj.WriteLine('$');
					{
						int Last = Unit.ScriptReferences.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									ScriptFileObj.WriteLine(Unit.ScriptReferences.get_Strings((C2 - 1)));
									C2++;
								} while ((C2 != Last));
						}
					}
					ScriptFileObj.WriteLine('$');
					{
						// GlobalLists holds one TStringList per command kind. All of their lines
						// are written back to back with no separator between lists, and one "$"
						// closes the whole block. LoadScript splits it again by looking up each
						// reference line and taking a fixed count of following lines. Each entry
						// must therefore be a reference line followed by the number of lines
						// GetFunctionOffsets gives for its kind.
						int Last = Unit.GlobalLists.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									{
										int LastLine = (Unit.GlobalLists[(C2 - 1)] as Borland.Vcl.Classes.TStringList).Count;
										C1 = 1;
										if ((LastLine >= C1))
										{
											LastLine++;
											do
												{
													ScriptFileObj.WriteLine((Unit.GlobalLists[(C2 - 1)] as Borland.Vcl.Classes.TStringList).get_Strings((C1 - 1)));
													C1++;
												} while ((C1 != LastLine));
										}
									}
									C2++;
								} while ((C2 != Last));
						}
					}
					ScriptFileObj.WriteLine('$');
					{
						int Last = Unit.ScriptComments.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									ScriptFileObj.WriteLine(Unit.ScriptComments.get_Strings((C2 - 1)));
									C2++;
								} while ((C2 != Last));
						}
					}
					ScriptFileObj.WriteLine('$');
					{
						int Last = Unit.ScriptFetches.Count;
						C2 = 1;
						if ((Last >= C2))
						{
							Last++;
							do
								{
									ScriptFileObj.WriteLine(Unit.ScriptFetches.get_Strings((C2 - 1)));
									C2++;
								} while ((C2 != Last));
						}
					}
					ScriptFileObj.WriteLine('$');
					// Dirty is cleared and the project is added to the recent-files list only
					// after both files have been written and closed.
					ScriptFileObj.Close();
					Unit.Dirty = false;
					AddToMRUF(Unit.CurrentProjectName);
				}
			}
			return SaveExistingProjectResult;
		}
		
		/// <summary>
		/// Shows the SaveProject dialog. On cancel it returns false and changes nothing. On OK it
		/// switches CurrentProjectName and PROJDIR to the chosen place before saving. It returns
		/// true even though the result of the inner save is ignored.
		/// </summary>
		public bool SaveExistingProjectAs()
		{
			bool SaveExistingProjectAsResult;
			
			string OldDir;
			SaveExistingProjectAsResult = false;
			if (SaveProject.Execute())
			{
				SaveExistingProjectAsResult = true;
				// The old PROJDIR must be captured before the next lines overwrite it, or the save
				// would have no source folder to copy dialog and support files from.
				OldDir = mUtils.Unit.PROJDIR;
				Unit.CurrentProjectName = SaveProject.FileName;
				mUtils.Unit.PROJDIR = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Unit.CurrentProjectName));
				// CurrentProjectName is non-empty by now, so SaveExistingProject writes the files
				// instead of calling back into this method.
				SaveExistingProject(OldDir);
				AdjustUIProjectChanged();
			}
			return SaveExistingProjectAsResult;
		}
		
		/// <summary>
		/// Returns true when there are no unsaved changes or the user declines to save. When the
		/// user chooses Yes, it returns the result of the save.
		/// </summary>
		public bool IsSafeToCloseProject()
		{
			bool IsSafeToCloseProjectResult;
			
			IsSafeToCloseProjectResult = true;
			// Answering No still returns true, so closing proceeds and the changes are dropped.
			if ((Unit.Dirty && (Borland.Vcl.Forms.Unit.Application.MessageBox("Save changes to current project?", Unit.CurrentProjectName, Borland.Vcl.Windows.Unit.MB_YESNO + Borland.Vcl.Windows.Unit.MB_ICONQUESTION) == Borland.Vcl.Windows.Unit.IDYES)))
			{
				// Passing PROJDIR as OldDir means no files are copied. An unnamed project opens
				// the Save As dialog, and cancelling it makes this return false.
				IsSafeToCloseProjectResult = SaveExistingProject(mUtils.Unit.PROJDIR);
			}
			return IsSafeToCloseProjectResult;
		}
		
		public bool IsDirty()
		{
			return Unit.Dirty;
		}
		
		/// <summary>
		/// Rebuilds both columns of the watch window from VarWatches. Nothing happens while that
		/// window does not exist. Values are filled in only while a script is Running.
		/// </summary>
		public void RefreshWatches()
		{
			Borland.Vcl.ComCtrls.TListItem li;
			int C2;
			
			if ((mwatches.Unit.Watches != null))
			{
				mwatches.Unit.Watches.Variable.Items.Clear();
				mwatches.Unit.Watches.Value.Items.Clear();
				{
					int Last = Unit.VarWatches.Count;
					C2 = 1;
					if ((Last >= C2))
					{
						Last++;
						do
							{
								li = mwatches.Unit.Watches.Variable.Items.Add();
								li.Caption = Unit.VarWatches.get_Strings((C2 - 1));
								if (Unit.Running)
								{
									li = mwatches.Unit.Watches.Value.Items.Add();
									// Variables is read as name/value pairs: the value sits on the
									// line right after the name's position. The SubItems tag "VAR"
									// or "VARNOT" records whether the name was found.
									if ((mscriptexec.Unit.Variables.IndexOf(Unit.VarWatches.get_Strings((C2 - 1))) != -1))
									{
										li.Caption = mscriptexec.Unit.Variables.get_Strings((mscriptexec.Unit.Variables.IndexOf(Unit.VarWatches.get_Strings((C2 - 1))) + 1));
										li.SubItems.Add("VAR");
									} else
									{
										li.Caption = "Variable not defined";
										li.SubItems.Add("VARNOT");
									}
								}
								C2++;
							} while ((C2 != Last));
					}
				}
			}
		}
		
		/// <summary>
		/// Reads a script file into the shared lists and then renders it. A name with no path is
		/// opened from the project's folder, and any other name is opened as given. The lists are
		/// appended to, not cleared first.
		/// </summary>
		public void LoadScript(string Script)
		{
			Borland.Vcl.Classes.TStringList L;
			int OffsetCount;
			System.IO.StreamReader ScriptFileObj;
			int I;
			
			string S = "";
			if ((Borland.Delphi.System.Unit.CompareStrings(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Script), "") == 0))
			{
				ScriptFileObj = new System.IO.StreamReader(mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Unit.CurrentProjectName)) + Script);
			} else
			{
				ScriptFileObj = new System.IO.StreamReader(Script);
			}
			// Each section loop reads until it consumes a "$" line or the stream ends, and it
			// never stores the "$". S is reset before each loop so the previous section's "$" does
			// not stop the next loop at once.
			S = "";
			while (((ScriptFileObj.Peek() != -1) && (Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0)))
			{
				S = ScriptFileObj.ReadLine();
				if ((Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0))
				{
					Unit.ScriptTypes.Add(S);
				}
			}
			S = "";
			while (((ScriptFileObj.Peek() != -1) && (Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0)))
			{
				S = ScriptFileObj.ReadLine();
				if ((Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0))
				{
					Unit.ScriptReferences.Add(S);
				}
			}
			S = "";
			// Parameter section: each record starts with a reference line. Its command type is
			// found at the same index in ScriptTypes, and the type picks the per-kind list and how
			// many lines follow. This mapping must match GetFunctionOffsets.
			while (((ScriptFileObj.Peek() != -1) && (Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0)))
			{
				S = ScriptFileObj.ReadLine();
				if ((Borland.Delphi.System.Unit.CompareStrings(S, "$") == 0))
				{
					break;
				}
				// Unrecognised types fall back to the plug-in list with two parameter lines.
				L = Unit.PlugIn;
				OffsetCount = 2;
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Comment") == 0))
				{
					OffsetCount = 1;
					L = Unit.Comments;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Set Variable") == 0))
				{
					OffsetCount = 2;
					L = Unit.SetVariable;
				}
				// "If" and "Else If" share one list and the same four-line layout.
				if (((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "If") == 0) || (Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Else If") == 0)))
				{
					OffsetCount = 4;
					L = Unit.xIf;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "MessageBox") == 0))
				{
					OffsetCount = 5;
					L = Unit.xMessageBox;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Display Dialog") == 0))
				{
					OffsetCount = 6;
					L = Unit.DisplayDialog;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Define Component") == 0))
				{
					OffsetCount = 3;
					L = Unit.DefComponent;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Set Component State") == 0))
				{
					OffsetCount = 2;
					L = Unit.SetComponent;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Get Component State") == 0))
				{
					OffsetCount = 2;
					L = Unit.GetComponent;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Create Folder") == 0))
				{
					OffsetCount = 1;
					L = Unit.CreateFolder;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Apply Changes") == 0))
				{
					OffsetCount = 4;
					L = Unit.ApplyChanges;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Convert Path") == 0))
				{
					OffsetCount = 2;
					L = Unit.ConvertPath;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Get Folder Location") == 0))
				{
					OffsetCount = 3;
					L = Unit.GetFolderLocation;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Get System Settings") == 0))
				{
					OffsetCount = 2;
					L = Unit.GetSystemSettings;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Check File Version") == 0))
				{
					OffsetCount = 5;
					L = Unit.CheckVersion;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Edit INI File") == 0))
				{
					OffsetCount = 6;
					L = Unit.EditIni;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Install Files") == 0))
				{
					OffsetCount = 12;
					L = Unit.InstallFiles;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Does File/Folder Exist") == 0))
				{
					OffsetCount = 3;
					L = Unit.DoesExist;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Run Program") == 0))
				{
					OffsetCount = 5;
					L = Unit.RunProgram;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Create Shortcut") == 0))
				{
					OffsetCount = 9;
					L = Unit.Short;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Read Registry") == 0))
				{
					OffsetCount = 4;
					L = Unit.ReadReg;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Write Registry") == 0))
				{
					OffsetCount = 7;
					L = Unit.WriteReg;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Delete Files") == 0))
				{
					OffsetCount = 4;
					L = Unit.DeleteFiles;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Copy/Move Local Files") == 0))
				{
					OffsetCount = 6;
					L = Unit.LocalFiles;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Web Media Block") == 0))
				{
					OffsetCount = 3;
					L = Unit.MediaBlock;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Label") == 0))
				{
					OffsetCount = 1;
					L = Unit.eLabel;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "GoTo Label") == 0))
				{
					OffsetCount = 1;
					L = Unit.gLabel;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Mathematics") == 0))
				{
					OffsetCount = 4;
					L = Unit.Maths;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Read from Text File") == 0))
				{
					OffsetCount = 3;
					L = Unit.ReadText;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Write to Text File") == 0))
				{
					OffsetCount = 4;
					L = Unit.WriteText;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptTypes.get_Strings(Unit.ScriptReferences.IndexOf(S)), "Get INI File Settings") == 0))
				{
					OffsetCount = 4;
					L = Unit.GetINI;
				}
				if ((L != null))
				{
					L.Add(S);
				}
				{
					// Copies exactly OffsetCount lines after the reference into the same list. For
					// example, an "If" reference plus its 4 lines adds 5 entries to xIf. Remaining
					// starts at OffsetCount - 1 + 1, which is OffsetCount itself.
					int First = 1;
					int Remaining = OffsetCount;
					I = First;
					if ((Remaining >= I))
					{
						Remaining = ((Remaining - First) 
									+ 1);
						do
							{
								S = ScriptFileObj.ReadLine();
								L.Add(S);
								Remaining = (Remaining - 1);
							} while ((Remaining != 0));
					}
				}
			}
			// Comments hold one flag per script line. RenderLine treats "C" as a commented-out
			// line.
			S = "";
			while (((ScriptFileObj.Peek() != -1) && (Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0)))
			{
				S = ScriptFileObj.ReadLine();
				if ((Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0))
				{
					Unit.ScriptComments.Add(S);
				}
			}
			S = "";
			while (((ScriptFileObj.Peek() != -1) && (Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0)))
			{
				S = ScriptFileObj.ReadLine();
				if ((Borland.Delphi.System.Unit.CompareStrings(S, "$") != 0))
				{
					Unit.ScriptFetches.Add(S);
				}
			}
			ScriptFileObj.Close();
			// Rendering needs ScriptTypes, ScriptReferences and ScriptComments to be loaded,
			// because RenderLine checks all three at each position.
			RenderScript();
		}
		
		/// <summary>
		/// The base folder is BuildCustomFolder when BuildInFolder is off. Otherwise it is PROJDIR,
		/// or EXEDIR for an unsaved project. "Release\" is appended, then a subfolder chosen by
		/// BuildLayout. For example, base D with BuildLayout 1 gives D + "Release\Single\". A
		/// layout value other than 0, 1 or 2 stops at "Release\".
		/// </summary>
		public string GetBuildFolder()
		{
			string SubFolder;
			
			if (!Unit.ProjectStruct.BuildInFolder)
			{
				SubFolder = Unit.ProjectStruct.BuildCustomFolder;
			} else
			{
				if ((Borland.Delphi.System.Unit.CompareStrings(Unit.CurrentProjectName, "") == 0))
				{
					SubFolder = mUtils.Unit.EXEDIR;
				} else
				{
					SubFolder = mUtils.Unit.PROJDIR;
				}
			}
			SubFolder = (mUtils.Unit.AssertDir(SubFolder) + "Release\\");
			if ((Unit.ProjectStruct.BuildLayout == 0))
			{
				SubFolder = (SubFolder + "Uncompressed\\");
			}
			if ((Unit.ProjectStruct.BuildLayout == 1))
			{
				SubFolder = (SubFolder + "Single\\");
			}
			if ((Unit.ProjectStruct.BuildLayout == 2))
			{
				SubFolder = (SubFolder + "Web\\");
			}
			return SubFolder;
		}
		
		/// <summary>
		/// An unsaved project, with an empty CurrentProjectName, is reported as "untitled".
		/// </summary>
		public string GetProjectFileNameOnly()
		{
			if ((Borland.Delphi.System.Unit.CompareStrings(Unit.CurrentProjectName, "") == 0))
			{
				return "untitled";
			} else
			{
				return mUtils.Unit.ExtractFileNameOnly(Unit.CurrentProjectName);
			}
		}
		
		/// <summary>
		/// Clears the list box and adds one row per ScriptTypes entry. Each row is rendered from
		/// its type and reference, and an empty RenderCache entry is appended for it. Indents are
		/// recomputed once at the end rather than per line.
		/// </summary>
		public void RenderScript()
		{
			int C2;
			
			Script.Items.Clear();
			{
				int Last = Unit.ScriptTypes.Count;
				C2 = 1;
				if ((Last >= C2))
				{
					Last++;
					do
						{
							// The placeholder row must exist first, because RenderLine throws when
							// Position is beyond Script.Items.
							Script.Items.Add("");
							Unit.RenderCache.Add("");
							RenderLine((C2 - 1), false);
							C2++;
						} while ((C2 != Last));
				}
			}
			RehashIndents();
		}
		
		/// <summary>
		/// Checks that Position exists in the list box and in the reference, type and comment
		/// lists, and throws on the first one that is too short. It then asks RenderFunction for
		/// the text from the line's type and reference. An empty result means the command cannot be
		/// drawn, for example because its plug-in is not installed, and that also throws.
		/// </summary>
		public void RenderLine(int Position, bool ReCache)
		{
			string RenderedLine;
			string Prefix;
			
			if (((Script.Items.Count - 1) < Position))
			{
				throw new Exception("Attempt to render non-existent line!");
			}
			if (((Unit.ScriptReferences.Count - 1) < Position))
			{
				throw new Exception("Attempt to render non-referenced line!");
			}
			if (((Unit.ScriptTypes.Count - 1) < Position))
			{
				throw new Exception("Attempt to render untyped line!");
			}
			if (((Unit.ScriptComments.Count - 1) < Position))
			{
				throw new Exception("Attempt to render null-comment line!");
			}
			RenderedLine = "";
			RenderedLine = RenderFunction(Unit.ScriptTypes.get_Strings(Position), Unit.ScriptReferences.get_Strings(Position));
			if ((Borland.Delphi.System.Unit.CompareStrings(RenderedLine, "") == 0))
			{
				throw new Exception("Attempt to render unsupported command! Please make sure all plug-ins required by project are installed.");
			}
			// A comment flag of exactly "C" shows the line as commented out with a "// " prefix.
			// Any other flag, including "", shows it plainly.
			if ((Borland.Delphi.System.Unit.CompareStrings(Unit.ScriptComments.get_Strings(Position), "C") == 0))
			{
				Prefix = "// ";
			} else
			{
				Prefix = "";
			}
			Script.Items.set_Strings(Position, (Prefix + RenderedLine));
		}
		
		/// <summary>
		/// InsertFunction returns the new command's reference. An empty string means nothing was
		/// created, so the method returns false and no list is touched. Otherwise an entry is
		/// inserted at Position into all seven parallel lists, keeping every index aligned, before
		/// RenderLine runs its count checks.
		/// </summary>
		public bool RenderInsertScript(string Command, int Position)
		{
			bool RenderInsertScriptResult;
			
			string FCall;
			RenderInsertScriptResult = false;
			FCall = InsertFunction(Command);
			if ((Borland.Delphi.System.Unit.CompareStrings(FCall, "") != 0))
			{
				RenderInsertScriptResult = true;
				Unit.ScriptComments.Insert(Position, "");
				Unit.ScriptFetches.Insert(Position, "");
				Unit.ScriptTypes.Insert(Position, Command);
				Unit.ScriptReferences.Insert(Position, FCall);
				Script.Items.Insert(Position, "");
				Unit.Breakpoints.Insert(Position, "");
				Unit.RenderCache.Insert(Position, "");
				RenderLine(Position, true);
				RehashIndents();
				Unit.Dirty = true;
			}
			return RenderInsertScriptResult;
		}
		
		/// <summary>
		/// EditFunction edits the command in place using its type and reference. Only on success is
		/// the line re-rendered, Dirty set and the scroll width adjusted for the possibly longer
		/// text.
		/// </summary>
		public bool RenderUpdateScript(int Position)
		{
			bool RenderUpdateScriptResult;
			
			RenderUpdateScriptResult = EditFunction(Unit.ScriptTypes.get_Strings(Position), Unit.ScriptReferences.get_Strings(Position));
			if (RenderUpdateScriptResult)
			{
				RenderLine(Position, true);
				Script[Position] = true;
				Unit.Dirty = true;
				Unit.SetHorizontalScrollBar(Script);
			}
			return RenderUpdateScriptResult;
		}
		
		/// <summary>
		/// Removes the line at Position from the same seven lists that RenderInsertScript fills.
		/// DeleteFunction needs the line's type and reference, so it runs before those two entries
		/// are deleted.
		/// </summary>
		public void RenderDeleteScript(int Position)
		{
			Script.Items.Delete(Position);
			Unit.Breakpoints.Delete(Position);
			DeleteFunction(Unit.ScriptTypes.get_Strings(Position), Unit.ScriptReferences.get_Strings(Position));
			Unit.ScriptReferences.Delete(Position);
			Unit.ScriptTypes.Delete(Position);
			Unit.ScriptComments.Delete(Position);
			Unit.ScriptFetches.Delete(Position);
			Unit.RenderCache.Delete(Position);
			RehashIndents();
			Unit.Dirty = true;
		}
		
		/// <summary>
		/// True only when the Script list box is the focused control of the main form ui and that
		/// form is the application's active form.
		/// </summary>
		public bool InDesigner()
		{
			bool InDesignerResult;
			
			InDesignerResult = false;
			if ((object.Equals(Unit.ui.ActiveControl, Script) 
						&& (Borland.Vcl.Forms.Unit.Application.ActiveFormHandle == Unit.ui.Handle)))
			{
				InDesignerResult = true;
			}
			return InDesignerResult;
		}
		
		/// <summary>
		/// Maps a command kind to its per-kind list and the number of parameter lines after each
		/// reference. Kinds listed after the separator entry in Actions are plug-ins, using PlugIn
		/// with 2. A kind absent from Actions gives -1, which is never greater, so it falls through
		/// to the name checks. An unknown kind leaves List null and Index -1.
		/// </summary>
		public void GetFunctionOffsets(string Kind, ref Borland.Vcl.Classes.TStringList List, ref int Index)
		{
			List = null;
			Index = -1;
			if ((Actions.Items.IndexOf(Kind) > Actions.Items.IndexOf("-----------oOo-----------")))
			{
				List = Unit.PlugIn;
				Index = 2;
			} else
			{
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Comment") == 0))
				{
					List = Unit.Comments;
					Index = 1;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Set Variable") == 0))
				{
					List = Unit.SetVariable;
					Index = 2;
				}
				if (((Borland.Delphi.System.Unit.CompareStrings(Kind, "If") == 0) || (Borland.Delphi.System.Unit.CompareStrings(Kind, "Else If") == 0)))
				{
					List = Unit.xIf;
					Index = 4;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "MessageBox") == 0))
				{
					List = Unit.xMessageBox;
					Index = 5;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Display Dialog") == 0))
				{
					List = Unit.DisplayDialog;
					Index = 6;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Define Component") == 0))
				{
					List = Unit.DefComponent;
					Index = 3;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Set Component State") == 0))
				{
					List = Unit.SetComponent;
					Index = 2;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Get Component State") == 0))
				{
					List = Unit.GetComponent;
					Index = 2;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Create Folder") == 0))
				{
					List = Unit.CreateFolder;
					Index = 1;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Apply Changes") == 0))
				{
					List = Unit.ApplyChanges;
					Index = 4;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Convert Path") == 0))
				{
					List = Unit.ConvertPath;
					Index = 2;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Get Folder Location") == 0))
				{
					List = Unit.GetFolderLocation;
					Index = 3;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Get System Settings") == 0))
				{
					List = Unit.GetSystemSettings;
					Index = 2;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Check File Version") == 0))
				{
					List = Unit.CheckVersion;
					Index = 5;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Edit INI File") == 0))
				{
					List = Unit.EditIni;
					Index = 6;
				}
				// Install Files has the most parameter lines, at 12.
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Install Files") == 0))
				{
					List = Unit.InstallFiles;
					Index = 12;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Does File/Folder Exist") == 0))
				{
					List = Unit.DoesExist;
					Index = 3;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Run Program") == 0))
				{
					List = Unit.RunProgram;
					Index = 5;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Create Shortcut") == 0))
				{
					List = Unit.Short;
					Index = 9;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Read Registry") == 0))
				{
					List = Unit.ReadReg;
					Index = 4;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Write Registry") == 0))
				{
					List = Unit.WriteReg;
					Index = 7;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Delete Files") == 0))
				{
					List = Unit.DeleteFiles;
					Index = 4;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Copy/Move Local Files") == 0))
				{
					List = Unit.LocalFiles;
					Index = 6;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Web Media Block") == 0))
				{
					List = Unit.MediaBlock;
					Index = 3;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Label") == 0))
				{
					List = Unit.eLabel;
					Index = 1;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "GoTo Label") == 0))
				{
					List = Unit.gLabel;
					Index = 1;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Mathematics") == 0))
				{
					List = Unit.Maths;
					Index = 4;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Read from Text File") == 0))
				{
					List = Unit.ReadText;
					Index = 3;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Write to Text File") == 0))
				{
					List = Unit.WriteText;
					Index = 4;
				}
				if ((Borland.Delphi.System.Unit.CompareStrings(Kind, "Get INI File Settings") == 0))
				{
					List = Unit.GetINI;
					Index = 4;
				}
			}
		}
	}
}
