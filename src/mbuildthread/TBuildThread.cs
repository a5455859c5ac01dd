/*
 * Runs an installer build on a worker thread. It clears the output folder, compiles an MSI
 * database, appends a "$"-separated settings list to a copy of the stub executable, and may append
 * a language file to mia.dll before compressing project files into a runtime archive. Depending on
 * BuildForm and BuildDebug, it then packs the output folder into a self-extracting executable, and
 * may first turn fetched data folders into separate archives. Each stage puts text in the shared
 * UpdateString, shows it on the main thread through Synchronize(DisplayUpdate), then reads the
 * shared Cancelled flag and throws to abort if it is set. Finished is set on both the success and
 * the error path, but Success only when every stage completes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Dialogs;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Windows;
using mbuild;
using SysUtils = Borland.Vcl.SysUtils.Unit;
using Windows = Borland.Vcl.Windows.Unit;
using Codex = ZalnoZa.Codex.Unit;
namespace mbuildthread
{
	/// <summary>
	/// Worker thread that runs one build; Execute is its entry point and talks to the rest of the
	/// program only through the unit-level fields.
	/// </summary>
	public class TBuildThread : TThread
	{
		/// <summary>
		/// Passes CreateSuspended to TThread; when it is true, Execute does not start until the
		/// thread is resumed.
		/// </summary>
		public TBuildThread(bool CreateSuspended) : base(CreateSuspended)
		{
		}

		protected internal override void Execute()
		{
			// BuildStub catches its own exceptions, so control always reaches the next line.
			BuildStub();
			Unit.Finished = true;
		}

		protected internal void BuildStub()
		{
			int idx;
			TStringList NewReference;
			int I;
			string OutputFileName;
			int SRes;
			StringBuilder ShortPath;
			byte[] Buffer = null;
			TStringList SetupINIFile;
			Text RES = default(Text);
			TFileStream SourceEXE;
			TFileStream DestEXE;
			_WIN32_FIND_DATA fd;
			TStringList CollectedFolders;
			TStringList PlugInFiles;
			try
			{
				// Starting from an empty output folder matters because later stages scan that
				// folder's top level and delete its contents.
				mUtils.Unit.WipeFolder(mautomate.Unit.thBuildToFolder, true);
				SysUtils.ForceDirectories(mautomate.Unit.thBuildToFolder);
				Unit.UpdateString = "Cleared output folder " + mautomate.Unit.thBuildToFolder;
				this.Synchronize(DisplayUpdate);
				if (Unit.Cancelled)
					throw new Exception("Aborted by user");
				PlugInFiles = new TStringList();
				// The loops count idx from 1 and stop at Count + 1, reading item idx - 1; with an
				// empty list, idx starts at 1 = 0 + 1, so the body never runs.
				for (idx = 1; idx != mautomate.Unit.thScriptTypes.Count + 1; idx += 1)
					if ((mscriptexec.Unit.PlugAct.IndexOf(mautomate.Unit.thScriptTypes[idx - 1]) != (-1)))
					{
						Windows.CopyFile(mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(mplugins.Unit.PlugIns.GetPlugInPathFromName(mautomate.Unit.thScriptTypes[idx - 1]))) + mplugins.Unit.PlugIns.GetPlugInExecFromName(mautomate.Unit.thScriptTypes[idx - 1]), mUtils.Unit.PROJDIR + mplugins.Unit.PlugIns.GetPlugInExecFromName(mautomate.Unit.thScriptTypes[idx - 1]), false);
						PlugInFiles.Add(mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(mplugins.Unit.PlugIns.GetPlugInPathFromName(mautomate.Unit.thScriptTypes[idx - 1]))) + mplugins.Unit.PlugIns.GetPlugInExecFromName(mautomate.Unit.thScriptTypes[idx - 1]));
					}

				// Name rule: an empty OutputFile and empty project name give "untitled.msi"; an
				// empty OutputFile alone uses the project name reduced by ExtractFileNameOnly;
				// OutputFile "setup" gives "setup.msi".
				if ((System.String.Compare(mautomate.Unit.thProjectStruct.OutputFile, "") == 0))
					if ((System.String.Compare(mautomate.Unit.thCurrentProjectName, "") == 0))
						OutputFileName = "untitled.msi";
					else
						OutputFileName = mUtils.Unit.ExtractFileNameOnly(mautomate.Unit.thCurrentProjectName) + ".msi";
				else
					OutputFileName = mautomate.Unit.thProjectStruct.OutputFile + ".msi";
				// The folder is concatenated with no separator added, so thBuildToFolder has to
				// end in one already.
				OutputFileName = mautomate.Unit.thBuildToFolder + OutputFileName;
				mscriptexec.Unit.CompileMSI(OutputFileName, this, (Unit.BuildForm == 2));
				// SetupMSI is kept because later stages copy, rename and edit this database.
				Unit.SetupMSI = OutputFileName;
				uDlgAPIIntfOp.Unit.DropMSITable(OutputFileName, "Error");
				uDlgAPIIntfOp.Unit.DropMSITable(OutputFileName, "ActionText");
				Unit.UpdateString = "Created Windows Installer database";
				this.Synchronize(DisplayUpdate);
				if (Unit.Cancelled)
					throw new Exception("Aborted by user");
				// The stub is looked up in the interop folder beside the running executable
				// (ParamStr(0)).
				OutputFileName = mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(Borland.Delphi.System.Unit.ParamStr(0))) + @"interop\miastub.exe";
				SourceEXE = new TFileStream(OutputFileName, 32);
				// Same naming rule as the MSI, with ".exe"; SetupEXE keeps this path for the later
				// stages.
				if ((System.String.Compare(mautomate.Unit.thProjectStruct.OutputFile, "") == 0))
					if ((System.String.Compare(mautomate.Unit.thCurrentProjectName, "") == 0))
						OutputFileName = "untitled.exe";
					else
						OutputFileName = mUtils.Unit.ExtractFileNameOnly(mautomate.Unit.thCurrentProjectName) + ".exe";
				else
					OutputFileName = mautomate.Unit.thProjectStruct.OutputFile + ".exe";
				OutputFileName = mautomate.Unit.thBuildToFolder + OutputFileName;
				Unit.SetupEXE = OutputFileName;
				// Mode fmCreate creates or truncates the destination.
				// The stub bytes are written first and the settings list is appended after them.
				DestEXE = new TFileStream(OutputFileName, TFileStream.fmCreate);
				// The whole file is read into one buffer, and the size is cast to int, so it must
				// fit in an int.
				Buffer = new byte[(int)SourceEXE.Size];
				SourceEXE.Read(ref Buffer, 0, (int)SourceEXE.Size);
				DestEXE.Write(Buffer, 0, (int)SourceEXE.Size);
				SourceEXE.Free();
				// Seven sections, each ending in a "$" line: script types; references; global
				// lists; comments; code, name and PlugAct; the five ar* fields plus fetches;
				// BuildLayout plus ComponentSpaces. An empty section still writes its "$".
				SetupINIFile = new TStringList();
				for (idx = 1; idx != mautomate.Unit.thScriptTypes.Count + 1; idx += 1)
					SetupINIFile.Add(mautomate.Unit.thScriptTypes[idx - 1]);
				SetupINIFile.Add("$");
				for (idx = 1; idx != mautomate.Unit.thScriptReferences.Count + 1; idx += 1)
					SetupINIFile.Add(mautomate.Unit.thScriptReferences[idx - 1]);
				SetupINIFile.Add("$");
				// All global lists are written one after another with no marker between them, so
				// their boundaries are not kept.
				for (idx = 1; idx != mautomate.Unit.thGlobalLists.Count + 1; idx += 1)
				{
					for (I = 1; I != (((TStringList)mautomate.Unit.thGlobalLists[idx - 1]).Count) + 1; I += 1)
						SetupINIFile.Add(((TStringList)mautomate.Unit.thGlobalLists[idx - 1])[I - 1]);
				}

				SetupINIFile.Add("$");
				for (idx = 1; idx != mautomate.Unit.thScriptComments.Count + 1; idx += 1)
					SetupINIFile.Add(mautomate.Unit.thScriptComments[idx - 1]);
				SetupINIFile.Add("$");
				SetupINIFile.Add(mautomate.Unit.thProjectStruct.Code);
				SetupINIFile.Add(mautomate.Unit.thProjectStruct.Name);
				for (idx = 1; idx != mscriptexec.Unit.PlugAct.Count + 1; idx += 1)
					SetupINIFile.Add(mscriptexec.Unit.PlugAct[idx - 1]);
				SetupINIFile.Add("$");
				SetupINIFile.Add(mautomate.Unit.thProjectStruct.arPublisher);
				SetupINIFile.Add(mautomate.Unit.thProjectStruct.arContact);
				SetupINIFile.Add(mautomate.Unit.thProjectStruct.arHelp);
				SetupINIFile.Add(mautomate.Unit.thProjectStruct.arUpdates);
				SetupINIFile.Add(mautomate.Unit.thProjectStruct.arComments);
				for (idx = 1; idx != mautomate.Unit.thScriptFetches.Count + 1; idx += 1)
					SetupINIFile.Add(mautomate.Unit.thScriptFetches[idx - 1]);
				SetupINIFile.Add("$");
				SetupINIFile.Add(SysUtils.IntToStr(mautomate.Unit.thProjectStruct.BuildLayout));
				for (idx = 1; idx != mscriptexec.Unit.ComponentSpaces.Count + 1; idx += 1)
					SetupINIFile.Add(mscriptexec.Unit.ComponentSpaces[idx - 1]);
				SetupINIFile.Add("$");
				// The list goes through a temporary file so its saved bytes can be appended to the
				// open stub stream; the file is deleted once copied.
				SetupINIFile.SaveToFile(mUtils.Unit.EXEDIR + "temp.lst");
				SourceEXE = new TFileStream(mUtils.Unit.EXEDIR + "temp.lst", 32);
				Buffer = new byte[(int)SourceEXE.Size];
				SourceEXE.Read(ref Buffer, 0, (int)SourceEXE.Size);
				DestEXE.Write(Buffer, 0, (int)SourceEXE.Size);
				SourceEXE.Free();
				SetupINIFile.Free();
				// Freeing DestEXE closes the executable; SetupEXE is renamed and rewritten later,
				// which needs the handle released.
				DestEXE.Free();
				Windows.DeleteFile(mUtils.Unit.EXEDIR + "temp.lst");
				Unit.UpdateString = "Built installation executable";
				this.Synchronize(DisplayUpdate);
				if (Unit.Cancelled)
					throw new Exception("Aborted by user");
				Windows.CopyFile(mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(Borland.Delphi.System.Unit.ParamStr(0))) + @"interop\mia.dll", mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(Unit.SetupEXE)) + "mia.dll", false);
				// Only when a translation file exists for the project's Language: the dll bytes
				// and then the translation bytes go to mia.dll.inj, which then replaces mia.dll.
				if (SysUtils.FileExists(mUtils.Unit.EXEDIR + "trans\\translations." + mautomate.Unit.thProjectStruct.Language))
				{
					SourceEXE = new TFileStream(mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(Unit.SetupEXE)) + "mia.dll", 32);
					DestEXE = new TFileStream(mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(Unit.SetupEXE)) + "mia.dll.inj", TFileStream.fmCreate);
					Buffer = new byte[(int)SourceEXE.Size];
					SourceEXE.Read(ref Buffer, 0, (int)SourceEXE.Size);
					DestEXE.Write(Buffer, 0, (int)SourceEXE.Size);
					SourceEXE.Free();
					SourceEXE = new TFileStream(mUtils.Unit.EXEDIR + "trans\\translations." + mautomate.Unit.thProjectStruct.Language, 32);
					Buffer = new byte[(int)SourceEXE.Size];
					SourceEXE.Read(ref Buffer, 0, (int)SourceEXE.Size);
					DestEXE.Write(Buffer, 0, (int)SourceEXE.Size);
					SourceEXE.Free();
					DestEXE.Free();
					Windows.DeleteFile(mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(Unit.SetupEXE)) + "mia.dll");
					SysUtils.RenameFile(mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(Unit.SetupEXE)) + "mia.dll.inj", mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(Unit.SetupEXE)) + "mia.dll");
				}

				// This status is reported even when no translation file was found.
				Unit.UpdateString = "Injected setup language";
				this.Synchronize(DisplayUpdate);
				if (Unit.Cancelled)
					throw new Exception("Aborted by user");
				// LoadPlugIns and FreePlugIns bracket each group of CreateMergedArchive calls.
				Codex.LoadPlugIns();
				CollectedFolders = new TStringList();
				for (idx = 1; idx != mautomate.Unit.thDialogFiles.Count + 1; idx += 1)
					CollectedFolders.Add(mUtils.Unit.PROJDIR + mautomate.Unit.thDialogFiles[idx - 1]);
				// setup.bmp, compared in lower case, is copied loose into the output folder
				// instead of being archived.
				for (idx = 1; idx != mautomate.Unit.thSupportFiles.Count + 1; idx += 1)
					if ((System.String.Compare(SysUtils.LowerCase(mautomate.Unit.thSupportFiles[idx - 1]), "setup.bmp") != 0))
						CollectedFolders.Add(mUtils.Unit.PROJDIR + mautomate.Unit.thSupportFiles[idx - 1]);
					else
						Windows.CopyFile(mUtils.Unit.PROJDIR + "setup.bmp", mautomate.Unit.thBuildToFolder + "setup.bmp", false);
				for (idx = 1; idx != PlugInFiles.Count + 1; idx += 1)
					CollectedFolders.Add(PlugInFiles[idx - 1]);
				PlugInFiles.Free();
				// With nothing to pack, an empty mia.tmp is created so the archive gets at least
				// one entry; it is deleted straight after.
				if ((CollectedFolders.Count == 0))
				{
					Borland.Delphi.System.Unit.AssignFile(ref RES, mUtils.Unit.PROJDIR + "mia.tmp");
					Borland.Delphi.System.Unit.Rewrite(RES);
					Borland.Delphi.System.Unit.CloseFile(RES);
					CollectedFolders.Add(mUtils.Unit.PROJDIR + "mia.tmp");
				}

				// CommaText joins the paths into one comma-separated string, quoting those with
				// spaces.
				Codex.CreateMergedArchive(mautomate.Unit.thBuildToFolder + "runtime.7zip", "", CollectedFolders.CommaText, mautomate.Unit.thProjectStruct.CompressProfile);
				Windows.DeleteFile(mUtils.Unit.PROJDIR + "mia.tmp");
				CollectedFolders.Free();
				Codex.FreePlugIns();
				// The archive file's existence is the only success check for CreateMergedArchive.
				if (!SysUtils.FileExists(mautomate.Unit.thBuildToFolder + "runtime.7zip"))
					throw new Exception("Unable to build runtime files");
				// BuildForm 0 names the archive after the setup executable with ".res"; other
				// forms use mia.res, and with BuildDebug also keep a copy under the executable's
				// name.
				if ((Unit.BuildForm == 0))
					SysUtils.RenameFile(mautomate.Unit.thBuildToFolder + "runtime.7zip", mautomate.Unit.thBuildToFolder + mUtils.Unit.ExtractFileNameOnly(Unit.SetupEXE) + ".res");
				else
					if (!mautomate.Unit.thProjectStruct.BuildDebug)
					SysUtils.RenameFile(mautomate.Unit.thBuildToFolder + "runtime.7zip", mautomate.Unit.thBuildToFolder + "mia.res");
				else
					{
						SysUtils.RenameFile(mautomate.Unit.thBuildToFolder + "runtime.7zip", mautomate.Unit.thBuildToFolder + "mia.res");
						Windows.CopyFile(mautomate.Unit.thBuildToFolder + "mia.res", mautomate.Unit.thBuildToFolder + mUtils.Unit.ExtractFileNameOnly(Unit.SetupEXE) + ".res", false);
					}

				Unit.UpdateString = "Compressed runtime files";
				this.Synchronize(DisplayUpdate);
				if (Unit.Cancelled)
					throw new Exception("Aborted by user");
				if ((Unit.BuildForm == 0))
					Windows.CopyFile(Unit.SetupMSI, mautomate.Unit.thBuildToFolder + "data\\" + SysUtils.ExtractFileName(Unit.SetupMSI), false);
				// For BuildForm 1 or 2 without BuildDebug, the output folder is packed into a
				// self-extracting executable; with BuildDebug the loose files are left as built.
				if ((Unit.BuildForm == 1) || (Unit.BuildForm == 2))
				{
					if (!mautomate.Unit.thProjectStruct.BuildDebug)
					{
						// The executable and MSI are renamed to fixed names, and EXEFILENAME is
						// set so the database names the renamed executable.
						SysUtils.RenameFile(Unit.SetupEXE, mautomate.Unit.thBuildToFolder + "mia.exe");
						SysUtils.RenameFile(Unit.SetupMSI, mautomate.Unit.thBuildToFolder + "mia.msi");
						uDlgAPIIntfOp.Unit.SetMSIProperty(mautomate.Unit.thBuildToFolder + "mia.msi", "EXEFILENAME", "mia.exe");
						Codex.LoadPlugIns();
						CollectedFolders = new TStringList();
						NewReference = new TStringList();
						// Scans the top level of the output folder. Files are collected one by
						// one, and subfolders are added as "folder\*.*" only for BuildForm 1. For
						// BuildForm 2, data\OFFLINE is the only folder added. The do-while handles
						// the entry from FindFirstFile before calling FindNextFile.
						SRes = Windows.FindFirstFile(mautomate.Unit.thBuildToFolder + "*.*", out fd);
						do
						{
							if (((fd.cFileName != ".") & (fd.cFileName != "..")))
								if (SysUtils.DirectoryExists(mautomate.Unit.thBuildToFolder + fd.cFileName))
								{
									if ((Unit.BuildForm == 1))
										NewReference.Add(mautomate.Unit.thBuildToFolder + fd.cFileName + "\\*.*");
								}
								else
									CollectedFolders.Add(mautomate.Unit.thBuildToFolder + fd.cFileName);
						}
						while ((Windows.FindNextFile(SRes, out fd) != 0));
						Windows.FindClose(SRes);
						if (((Unit.BuildForm == 2) & SysUtils.DirectoryExists(mautomate.Unit.thBuildToFolder + "data\\OFFLINE")))
							NewReference.Add(mautomate.Unit.thBuildToFolder + @"data\OFFLINE\*.*");
						Codex.CreateMergedArchive(mautomate.Unit.thBuildToFolder + "sfx.7zip", NewReference.CommaText, CollectedFolders.CommaText, mautomate.Unit.thProjectStruct.CompressProfile);
						NewReference.Free();
						CollectedFolders.Free();
						Codex.FreePlugIns();
						if (!SysUtils.FileExists(mautomate.Unit.thBuildToFolder + "sfx.7zip"))
							throw new Exception("Unable to build setup files");
						Unit.UpdateString = "Compressed setup files";
						this.Synchronize(DisplayUpdate);
						if (Unit.Cancelled)
							throw new Exception("Aborted by user");
						// BuildForm 2 turns each allowed fetch folder under data into its own
						// archive next to it.
						if ((Unit.BuildForm == 2))
						{
							Codex.LoadPlugIns();
							NewReference = new TStringList();
							CollectedFolders = new TStringList();
							// The folders keep their case, as this file system tells case apart;
							// IndexOf ignores case, so each block is still listed once.
							for (idx = 1; idx != mautomate.Unit.thScriptFetches.Count + 1; idx += 1)
								if ((System.String.Compare(mautomate.Unit.thScriptFetches[idx - 1], "") != 0) & (mautomate.Unit.thProhibitedScriptFetches.IndexOf(mautomate.Unit.thScriptFetches[idx - 1]) == (-1) && (NewReference.IndexOf(mautomate.Unit.thBuildToFolder + "data\\" + mautomate.Unit.thScriptFetches[idx - 1] + "*.*") == (-1))))
									NewReference.Add(mautomate.Unit.thBuildToFolder + "data\\" + mautomate.Unit.thScriptFetches[idx - 1] + "*.*");
							// CollectedFolders stays empty in this loop, so each archive gets only
							// the folder wildcard. The short path form, in a 260-character buffer,
							// is used in that wildcard.
							for (idx = 1; idx != NewReference.Count + 1; idx += 1)
							{
								ShortPath = new StringBuilder(260);
								Windows.GetShortPathName(mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(NewReference[idx - 1])), ShortPath, 260);
								Codex.CreateMergedArchive(mUtils.Unit.DeAssertDir(SysUtils.ExtractFilePath(NewReference[idx - 1])) + ".7zip", mUtils.Unit.AssertDir(ShortPath.ToString()) + "*.*", CollectedFolders.CommaText, mautomate.Unit.thProjectStruct.CompressProfile);
								Borland.Delphi.System.TObjectHelper.Free(ShortPath);
								// The outer catch frees nothing, so the lists and plug-ins are
								// released here before the exception is rethrown.
								if (!SysUtils.FileExists(mUtils.Unit.DeAssertDir(SysUtils.ExtractFilePath(NewReference[idx - 1])) + ".7zip"))
								{
									Exception failed = new Exception("Unable to build web media block " + mUtils.Unit.ExtractFileNameOnly(mUtils.Unit.DeAssertDir(SysUtils.ExtractFilePath(NewReference[idx - 1]))));
									CollectedFolders.Free();
									NewReference.Free();
									Codex.FreePlugIns();
									throw failed;
								}

								// Once archived, the source folder is emptied and removed, so the
								// later sfx archive does not contain it.
								mUtils.Unit.WipeFolder(SysUtils.ExtractFilePath(NewReference[idx - 1]), true);
								mUtils.Unit.WipeFolder(SysUtils.ExtractFilePath(NewReference[idx - 1]), true);
								mUtils.Unit.WipeFolder(SysUtils.ExtractFilePath(NewReference[idx - 1]), true);
								Windows.RemoveDirectory(SysUtils.ExtractFilePath(NewReference[idx - 1]));
								Unit.UpdateString = "Compressed web media block " + mUtils.Unit.ExtractFileNameOnly(mUtils.Unit.DeAssertDir(SysUtils.ExtractFilePath(NewReference[idx - 1])));
								this.Synchronize(DisplayUpdate);
								// On cancel, the loop ends and the cleanup below runs; the
								// Cancelled check after it then aborts the build.
								if (Unit.Cancelled)
								{
									break;
								}

							}

							CollectedFolders.Free();
							NewReference.Free();
							Codex.FreePlugIns();
							Unit.UpdateString = "Finished generating web media blocks";
							this.Synchronize(DisplayUpdate);
							if (Unit.Cancelled)
								throw new Exception("Aborted by user");
						}

						// Writes the 7-Zip SFX configuration block, which tells the self-extractor
						// to run mia.exe after extracting.
						Borland.Delphi.System.Unit.AssignFile(ref RES, mautomate.Unit.thBuildToFolder + "sfx.txt");
						Borland.Delphi.System.Unit.Rewrite(RES);
						RES.WriteWideString(";!@Install@!UTF-8!", 0).WriteLn();
						RES.WriteWideString(@"RunProgram=""mia.exe""", 0).WriteLn();
						RES.WriteWideString(";!@InstallEnd@!", 0).WriteLn();
						Borland.Delphi.System.Unit.CloseFile(RES);
						Unit.UpdateString = "Prepared SFX data";
						this.Synchronize(DisplayUpdate);
						if (Unit.Cancelled)
							throw new Exception("Aborted by user");
						// The self-extracting file is dependent.exe, then sfx.txt, then sfx.7zip.
						// It is written at the original SetupEXE path, which was freed by the
						// rename to mia.exe.
						SourceEXE = new TFileStream(mUtils.Unit.EXEDIR + "dependent.exe", 32);
						DestEXE = new TFileStream(Unit.SetupEXE, TFileStream.fmCreate);
						DestEXE.CopyFrom(SourceEXE, SourceEXE.Size);
						SourceEXE.Free();
						SourceEXE = new TFileStream(mautomate.Unit.thBuildToFolder + "sfx.txt", 32);
						DestEXE.CopyFrom(SourceEXE, SourceEXE.Size);
						SourceEXE.Free();
						SourceEXE = new TFileStream(mautomate.Unit.thBuildToFolder + "sfx.7zip", 32);
						DestEXE.CopyFrom(SourceEXE, SourceEXE.Size);
						SourceEXE.Free();
						DestEXE.Free();
						Unit.UpdateString = "Created SFX file";
						this.Synchronize(DisplayUpdate);
						if (Unit.Cancelled)
							throw new Exception("Aborted by user");
						if (!mautomate.Unit.thProjectStruct.BuildDebug)
						{
							// Everything in the output folder except SetupEXE (compared in lower
							// case) is removed. Subfolders are wiped and removed only when
							// BuildForm is not 2; every other entry is passed to DeleteFile.
							CollectedFolders = mUtils.Unit.FindAllFilesEx(mautomate.Unit.thBuildToFolder + "*.*", false, true);
							for (idx = 1; idx != CollectedFolders.Count + 1; idx += 1)
								if ((System.String.Compare(SysUtils.LowerCase(CollectedFolders[idx - 1]), SysUtils.LowerCase(Unit.SetupEXE)) != 0))
								{
									if (SysUtils.DirectoryExists(CollectedFolders[idx - 1]) && (Unit.BuildForm != 2))
									{
										mUtils.Unit.WipeFolder(CollectedFolders[idx - 1], true);
										Windows.RemoveDirectory(CollectedFolders[idx - 1]);
									}
									else
										Windows.DeleteFile(CollectedFolders[idx - 1]);
								}

							CollectedFolders.Free();
						}

						Unit.UpdateString = "Cleaned up";
						this.Synchronize(DisplayUpdate);
						if (Unit.Cancelled)
							throw new Exception("Aborted by user");
					}
				}

				Unit.Finished = true;
				Unit.Success = true;
			}

			catch (Exception E)
			{
				// The failure message is shown through the same output path; Success is left
				// unchanged here.
				Unit.UpdateString = "Error during build: " + E.Message;
				this.Synchronize(DisplayUpdate);
				Unit.Finished = true;
			}

		}

		/// <summary>
		/// Runs on the main thread through Synchronize, because it adds the current UpdateString to
		/// the build form's Output control.
		/// </summary>
		public void DisplayUpdate()
		{
			mbuild.Unit.Build.Output.Lines.Add(Unit.UpdateString);
		}

		/// <summary>
		/// Lets code holding this thread report a status the same way and learn whether to go on:
		/// it returns false once Cancelled is set.
		/// </summary>
		public bool DisplayUpdateEx(string Status)
		{
			Unit.UpdateString = Status;
			this.Synchronize(DisplayUpdate);
			return !Unit.Cancelled;
		}
	}
}
