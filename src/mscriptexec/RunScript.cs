namespace mscriptexec
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Forms;
	using Borland.Vcl.StdCtrls;

	public static partial class Unit
	{
		// The run in progress: its record lists, the reference of the line being run, the Windows
		// Installer database it belongs to, and what the script has built up so far.
		static TList rLists;
		static string rRef;
		static string rMsiPath;
		static readonly Dictionary<string, bool> Components = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, int> TextPositions = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		static TForm ShownDialog;

		// MessageBox steps: the icons and button sets by the index their dialog stores (none,
		// Question, Warning, Error; Abort/Retry/Ignore, OK, OK/Cancel, Retry/Cancel, Yes/No,
		// Yes/No/Cancel), and the answer by the button pressed.
		static readonly int[] MessageIcons = { 0, Borland.Vcl.Windows.Unit.MB_ICONQUESTION, 0x30, 0x10 };
		static readonly int[] MessageButtons = { 2, Borland.Vcl.Windows.Unit.MB_OK, 1, 5, Borland.Vcl.Windows.Unit.MB_YESNO, Borland.Vcl.Windows.Unit.MB_YESNOCANCEL };
		static readonly string[] Answers = { "", "OK", "CANCEL", "ABORT", "RETRY", "IGNORE", "YES", "NO" };

		static string F(int List, int N) { return Field(rLists, List, rRef, N); }
		static string E(int List, int N) { return Expand(F(List, N)); }
		static bool B(int List, int N) { return StrToBool(F(List, N)); }
		static int I(int List, int N) { return Borland.Vcl.SysUtils.Unit.StrToInt(F(List, N)); }

		static int VarIndex(string Name)
		{
			for (int i = 0; i + 1 < Variables.Count; i += 2)
				if (String.Equals(Variables.get_Strings(i), Name, StringComparison.OrdinalIgnoreCase)) return i;
			return -1;
		}

		static string GetVar(string Name)
		{
			int i = VarIndex(Name);
			return i == -1 ? "" : Variables.get_Strings(i + 1);
		}

		static void SetVar(string Name, string Value)
		{
			if (String.IsNullOrEmpty(Name)) return;
			int i = VarIndex(Name);
			if (i == -1)
			{
				Variables.Add(Borland.Vcl.SysUtils.Unit.UpperCase(Name));
				Variables.Add(Value);
			}
			else Variables.set_Strings(i + 1, Value);
		}

		/// <summary>
		/// The text with each $NAME$ of a defined variable replaced by its value, and $NEWLINE$ by
		/// a line break; other dollar signs stay as they are.
		/// </summary>
		static string Expand(string S)
		{
			int From = 0, P, Q;
			while ((P = S.IndexOf('$', From)) != -1 && (Q = S.IndexOf('$', P + 1)) != -1)
			{
				string Name = S.Substring(P + 1, Q - P - 1);
				string Value = String.Equals(Name, "NEWLINE", StringComparison.OrdinalIgnoreCase) ? "\r\n" : VarIndex(Name) != -1 ? GetVar(Name) : null;
				if (Value == null)
				{
					From = Q;
					continue;
				}
				S = S.Substring(0, P) + Value + S.Substring(Q + 1);
				From = P + Value.Length;
			}
			return S;
		}

		static double Number(string S)
		{
			double D;
			if (Double.TryParse(S, NumberStyles.Float, CultureInfo.InvariantCulture, out D)) return D;
			if (Double.TryParse(GetVar(S), NumberStyles.Float, CultureInfo.InvariantCulture, out D)) return D;
			return 0;
		}

		/// <summary>Lets the program's windows work while the script waits for a worker thread.</summary>
		static void Pump()
		{
			Borland.Vcl.Forms.Unit.Application.ProcessMessages();
			Borland.Vcl.Classes.Unit.CheckSynchronize(10);
		}

		/// <summary>The condition of the If or Else If step being run.</summary>
		static bool Test()
		{
			string Value = GetVar(F(lIf, 1)), With = E(lIf, 3);
			double A, C;
			bool Result;
			switch (I(lIf, 2))
			{
				case 1:
					Result = Value.IndexOf(With, StringComparison.OrdinalIgnoreCase) != -1;
					break;
				case 2:
					if (Double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out A) && Double.TryParse(With, NumberStyles.Float, CultureInfo.InvariantCulture, out C)) Result = A > C;
					else Result = String.Compare(Value, With, StringComparison.OrdinalIgnoreCase) > 0;
					break;
				default:
					Result = String.Equals(Value, With, StringComparison.OrdinalIgnoreCase);
					break;
			}
			return Result != B(lIf, 4);
		}

		/// <summary>
		/// Runs the script on this machine until it ends, Terminate Install is reached, an action
		/// fails (its error is reported) or the debugger's Callback, asked before each line,
		/// returns false. Commented lines are passed over. Callback may be null (no debugging). The
		/// script's variables are in Variables.
		/// </summary>
		public static void RunScript(TStringList Types, TStringList References, TStringList Comments, TStringList Fetches, TList GlobalLists, TRunScriptCallback Callback, string MsiPath)
		{
			int Count = Types.Count;
			// For If, Else If, Else and Wizard Loop lines: the next line of the same block (Else
			// If, Else or End) and the End closing the block.
			int[] Next = new int[Count], EndOf = new int[Count];
			Dictionary<string, int> Labels = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			List<List<int>> Open = new List<List<int>>();
			for (int i = 0; i < Count; i++)
			{
				if (Commented(Comments, i)) continue;
				switch (Types.get_Strings(i))
				{
					case "If":
					case "Wizard Loop":
						Open.Add(new List<int> { i });
						break;
					case "Else If":
					case "Else":
						Open[Open.Count - 1].Add(i);
						break;
					case "End":
						List<int> Block = Open[Open.Count - 1];
						Open.RemoveAt(Open.Count - 1);
						Block.Add(i);
						for (int k = 0; k + 1 < Block.Count; k++)
						{
							Next[Block[k]] = Block[k + 1];
							EndOf[Block[k]] = i;
						}
						break;
					case "Label":
						Labels[Field(GlobalLists, leLabel, References.get_Strings(i), 1)] = i;
						break;
				}
			}

			rLists = GlobalLists;
			rMsiPath = MsiPath;
			Variables.Clear();
			Components.Clear();
			TextPositions.Clear();
			Pending.Clear();
			SetVar("TITLE", qualara.Unit.ProjectStruct.Title);
			SetVar("MAINTENANCE", BoolToStr(InstallRecord() != null));
			int Line = 0;
			// Set when the line is reached because the condition before it failed: an Else If is
			// then tested and an Else entered; reached from the end of a branch, they leave the
			// block.
			bool Failed = false;
			try
			{
				while (Line < Count)
				{
					if (Commented(Comments, Line))
					{
						Line++;
						continue;
					}
					if (Callback != null && !Callback(Line)) break;
					string Kind = Types.get_Strings(Line);
					bool Tested = Failed;
					int Go = Line + 1;
					rRef = References.get_Strings(Line);
					Failed = false;
					switch (Kind)
					{
						case "If":
							Failed = !Test();
							break;
						case "Else If":
							if (!Tested) Go = EndOf[Line] + 1;
							else Failed = !Test();
							break;
						case "Else":
							if (!Tested) Go = EndOf[Line] + 1;
							break;
						case "GoTo Label":
							Go = Labels[F(lgLabel, 1)];
							break;
						case "Terminate Install":
							Go = Count;
							break;
						case "Reboot Computer":
							// EWX_REBOOT; the run ends if the machine really restarts.
							if (Borland.Vcl.Windows.Unit.ExitWindowsEx(2, 0)) Go = Count;
							break;
						case "Display Dialog":
							Go = DisplayDialog(Line, Types, References, Comments, EndOf);
							break;
						case "Web Media Block":
							if (!FetchMedia()) Go = Count;
							break;
						default:
							RunStep(Kind);
							break;
					}
					if (Failed) Go = Next[Line];
					Line = Go;
				}
			}
			catch (Exception Error)
			{
				Borland.Vcl.Forms.Unit.Application.HandleException(Error);
			}
			HideDialog();
		}

		/// <summary>Runs one step that does not change the order of the lines.</summary>
		static void RunStep(string Kind)
		{
			switch (Kind)
			{
				case "Set Variable":
					SetVar(F(lSetVariable, 1), E(lSetVariable, 2));
					break;
				case "Mathematics":
					double A = Number(E(lMaths, 1)), C = Number(E(lMaths, 2));
					double[] Results = { A + C, A - C, A * C, A / C };
					SetVar(F(lMaths, 4), Results[I(lMaths, 3)].ToString(CultureInfo.InvariantCulture));
					break;
				case "MessageBox":
					int Answer = Borland.Vcl.Forms.Unit.Application.MessageBox(E(lMessageBox, 2), E(lMessageBox, 1), MessageButtons[I(lMessageBox, 4)] | MessageIcons[I(lMessageBox, 3)]);
					SetVar(F(lMessageBox, 5), Answers[Answer]);
					break;
				case "Hide Dialog":
					HideDialog();
					break;
				case "Define Component":
					Components[F(lDefComponent, 1)] = B(lDefComponent, 2);
					break;
				case "Set Component State":
					Components[F(lSetComponent, 1)] = B(lSetComponent, 2);
					break;
				case "Get Component State":
					bool Selected;
					SetVar(F(lGetComponent, 2), BoolToStr(Components.TryGetValue(F(lGetComponent, 1), out Selected) && Selected));
					break;
				case "Apply Changes":
					SetVar(F(lApplyChanges, 2), ApplyChanges(B(lApplyChanges, 3)));
					break;
				case "Convert Path":
					// This file system has no short (8.3) names, so a path converts to itself.
					string PathName = GetVar(F(lConvertPath, 1));
					System.Text.StringBuilder Short = new System.Text.StringBuilder(260);
					if (B(lConvertPath, 2) && Borland.Vcl.Windows.Unit.GetShortPathName(PathName, Short, 260) > 0) PathName = Short.ToString();
					SetVar(F(lConvertPath, 1), PathName);
					break;
				case "Get Folder Location":
					SetVar(F(lGetFolderLocation, 1), FolderLocation(I(lGetFolderLocation, 2), B(lGetFolderLocation, 3)));
					break;
				case "Get System Settings":
					SetVar(F(lGetSystemSettings, 1), SystemSetting(I(lGetSystemSettings, 2)));
					break;
				case "Check File Version":
					// TRUE when the file's version is at least that of the other file (or the version
					// given); FALSE when the file is missing.
					Version Version1 = FileVersion(E(lCheckVersion, 2)), Version2 = B(lCheckVersion, 3) ? FileVersion(E(lCheckVersion, 4)) : null;
					if (!B(lCheckVersion, 3)) Version.TryParse(E(lCheckVersion, 5), out Version2);
					SetVar(F(lCheckVersion, 1), BoolToStr(Version1 != null && (Version2 == null || Version1 >= Version2)));
					break;
				case "Does File/Folder Exist":
					SetVar(F(lDoesExist, 1), BoolToStr(B(lDoesExist, 3) ? File.Exists(E(lDoesExist, 2)) : Directory.Exists(E(lDoesExist, 2))));
					break;
				case "Read Registry":
					object Value;
					using (Microsoft.Win32.RegistryKey K = RootKey(I(lReadReg, 2)).OpenSubKey(E(lReadReg, 3).Trim('\\')))
						Value = K == null ? null : K.GetValue(E(lReadReg, 4));
					SetVar(F(lReadReg, 1), Convert.ToString(Value, CultureInfo.InvariantCulture));
					break;
				case "Get INI File Settings":
					SetVar(F(lGetINI, 1), IniRead(E(lGetINI, 2), E(lGetINI, 3), E(lGetINI, 4)));
					break;
				case "Read from Text File":
					ReadTextLine(E(lReadText, 1), F(lReadText, 2), F(lReadText, 3));
					break;
				case "Write to Text File":
					string Text = E(lWriteText, 1);
					Borland.Vcl.SysUtils.Unit.ForceDirectories(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Text));
					List<string> Lines = File.Exists(Text) ? new List<string>(File.ReadAllLines(Text)) : new List<string>();
					Lines.Insert(B(lWriteText, 3) ? 0 : Lines.Count, E(lWriteText, 2));
					File.WriteAllLines(Text, Lines.ToArray());
					break;
				case "Copy/Move Local Files":
					CopyLocalFiles();
					break;
				case "Run Program":
					uRunApp.Unit.raCmd = E(lRunProgram, 1);
					uRunApp.Unit.raHide = B(lRunProgram, 2);
					uRunApp.Unit.raParams = E(lRunProgram, 3);
					uRunApp.Unit.raWait = B(lRunProgram, 4);
					uRunApp.Unit.raFinished = false;
					uRunApp.TRunApp RunApp = new uRunApp.TRunApp(false);
					while (!uRunApp.Unit.raFinished) Pump();
					RunApp.Free();
					SetVar(F(lRunProgram, 5), uRunApp.Unit.raOut.ToString());
					break;
				default:
					int[] Action;
					if (InstallerActions.TryGetValue(Kind, out Action))
					{
						string[] Fields = new string[Action[1]];
						for (int k = 0; k < Fields.Length; k++) Fields[k] = E(Action[0], k + 1);
						Pending.Add(new KeyValuePair<string, string[]>(Kind, Fields));
					}
					else if (!IsBuiltIn(Kind)) RunPlugIn(Kind);
					break;
			}
		}

		static Version FileVersion(string FileName)
		{
			if (!File.Exists(FileName)) return null;
			System.Diagnostics.FileVersionInfo Info = System.Diagnostics.FileVersionInfo.GetVersionInfo(FileName);
			return new Version(Info.FileMajorPart, Info.FileMinorPart, Info.FileBuildPart, Info.FilePrivatePart);
		}

		/// <summary>
		/// Reads the next line of a text file into Variable (each run of the step reads on), and
		/// TRUE into EofVariable once the last line has been read or there is none.
		/// </summary>
		static void ReadTextLine(string FileName, string Variable, string EofVariable)
		{
			string[] Lines = File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0];
			int At;
			TextPositions.TryGetValue(FileName, out At);
			SetVar(Variable, At < Lines.Length ? Lines[At] : "");
			TextPositions[FileName] = ++At;
			SetVar(EofVariable, BoolToStr(At >= Lines.Length));
		}

		/// <summary>
		/// Copies or moves the files of the source folder matching its mask into the target folder,
		/// under their own names, or under the target name when it has no wildcard.
		/// </summary>
		static void CopyLocalFiles()
		{
			string Mask = F(lLocalFiles, 2).Length == 0 ? "*.*" : E(lLocalFiles, 2);
			string Target = mUtils.Unit.AssertDir(E(lLocalFiles, 3)), Name = E(lLocalFiles, 4);
			TStringList Files = mUtils.Unit.FindAllFilesEx(mUtils.Unit.AssertDir(E(lLocalFiles, 1)) + Mask, false, false);
			Borland.Vcl.SysUtils.Unit.ForceDirectories(Target);
			for (int i = 0; i < Files.Count; i++)
			{
				string To = Target + (Name.Length == 0 || Name.IndexOfAny(new[] { '*', '?' }) != -1 ? Borland.Vcl.SysUtils.Unit.ExtractFileName(Files.get_Strings(i)) : Name);
				if (B(lLocalFiles, 6))
				{
					RemoveFile(To);
					File.Move(Files.get_Strings(i), To);
				}
				else File.Copy(Files.get_Strings(i), To, true);
			}
		}

		/// <summary>
		/// Runs a plug-in action: its run-time library (in the folder of its design-time library)
		/// gets the variables and the line's settings on a thread of its own, and hands back the
		/// variables.
		/// </summary>
		static void RunPlugIn(string Kind)
		{
			int P = PlugAct.IndexOf(Kind);
			mscriptexecthread.Unit.thPrimaryWindowHandle = Borland.Vcl.Forms.Unit.Application.ActiveFormHandle.ToInt32();
			mscriptexecthread.Unit.thPlugDLL = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(mplugins.Unit.PlugDLL.get_Strings(P))) + mplugins.Unit.PlugExec.get_Strings(P);
			mscriptexecthread.Unit.thVariables = Variables.Text;
			mscriptexecthread.Unit.thState = F(lPlugIn, 1);
			mscriptexecthread.Unit.thFinished = false;
			mscriptexecthread.TScriptThread Thread = new mscriptexecthread.TScriptThread(false);
			while (!mscriptexecthread.Unit.thFinished) Pump();
			Thread.Free();
			Variables.Text = mscriptexecthread.Unit.thNewVariables;
		}

		/// <summary>
		/// Web Media Block: fetches the block's files into the setup's working folder (the temporary
		/// folder's subfolder named after the package): a block with a name is downloaded from its
		/// address and extracted into a folder of its name, unless it is there already; the offline
		/// content is copied from the data folder beside the package. A failed download or
		/// extraction asks whether to try again (through a proxy server, or downloading again);
		/// false when the user gives up.
		/// </summary>
		static bool FetchMedia()
		{
			string Media = mUtils.Unit.AssertDir(Path.GetTempPath()) + mUtils.Unit.ExtractFileNameOnly(rMsiPath) + "\\";
			string Block = F(lMediaBlock, 1);
			if (Block.Length == 0)
			{
				uCopyMedia.Unit.thzLocal = Borland.Vcl.SysUtils.Unit.ExtractFilePath(rMsiPath) + "data";
				uCopyMedia.Unit.thzFolder = Media;
				uCopyMedia.Unit.thzCancelled = false;
				uCopyMedia.Unit.thzFinished = false;
				uCopyMedia.TCopyMedia Copy = new uCopyMedia.TCopyMedia(false);
				while (!uCopyMedia.Unit.thzFinished) Pump();
				Copy.Free();
				return true;
			}
			if (Borland.Vcl.SysUtils.Unit.DirectoryExists(Media + Block)) return true;
			uGrabMedia.Unit.thyURL = E(lMediaBlock, 2);
			uGrabMedia.Unit.thyLocal = Media + Block + ".7zip";
			uGrabMedia.Unit.thyServer = "";
			uGrabMedia.Unit.thyPort = "";
			uGrabMedia.Unit.thyResume = false;
			bool Download = true;
			while (true)
			{
				if (Download)
				{
					uGrabMedia.Unit.thyFinished = false;
					uGrabMedia.TGrabMedia Grab = new uGrabMedia.TGrabMedia(false);
					while (!uGrabMedia.Unit.thyFinished) Pump();
					Grab.Free();
					if (!uGrabMedia.Unit.thyResult)
					{
						uRetryDownload.Unit.miaProxy.Server.Text = uGrabMedia.Unit.thyServer;
						uRetryDownload.Unit.miaProxy.Port.Text = uGrabMedia.Unit.thyPort;
						if (uRetryDownload.Unit.miaProxy.ShowModal() != Borland.Vcl.Controls.Unit.mrOk) return false;
						uGrabMedia.Unit.thyServer = uRetryDownload.Unit.miaProxy.Server.Text;
						uGrabMedia.Unit.thyPort = uRetryDownload.Unit.miaProxy.Port.Text;
						uGrabMedia.Unit.thyResume = true;
						continue;
					}
				}
				uExtractMedia.Unit.thxLocal = uGrabMedia.Unit.thyLocal;
				uExtractMedia.Unit.thxFolder = Media + Block + "\\";
				uExtractMedia.Unit.thxFinished = false;
				uExtractMedia.TExtractMedia Extract = new uExtractMedia.TExtractMedia(false);
				while (!uExtractMedia.Unit.thxFinished) Pump();
				Extract.Free();
				if (uExtractMedia.Unit.thxResult) return true;
				if (uRetryExtract.Unit.miaExtract.ShowModal() != Borland.Vcl.Controls.Unit.mrOk) return false;
				Download = uRetryExtract.Unit.miaExtract.Download.Checked;
				uGrabMedia.Unit.thyResume = false;
			}
		}

		/// <summary>Whether the Display Dialog step with this reference is to be shown now.</summary>
		static bool DialogWanted(string Reference)
		{
			string IfVariable = Field(rLists, lDisplayDialog, Reference, 4);
			return IfVariable.Length == 0 || StrToBool(GetVar(IfVariable)) == StrToBool(Field(rLists, lDisplayDialog, Reference, 5));
		}

		/// <summary>
		/// Display Dialog: shows the dialog and gives the line to go on with. In a Wizard Loop a
		/// BACK answer returns to the loop's previous dialog shown and CANCEL leaves the loop.
		/// </summary>
		static int DisplayDialog(int Line, TStringList Types, TStringList References, TStringList Comments, int[] EndOf)
		{
			if (!DialogWanted(rRef)) return Line + 1;
			string Result = ShowDialog();
			int Loop = Line - 1;
			while (Loop >= 0 && !(Borland.Delphi.System.Unit.CompareStrings(Types.get_Strings(Loop), "Wizard Loop") == 0 && !Commented(Comments, Loop) && EndOf[Loop] > Line)) Loop--;
			if (Loop == -1) return Line + 1;
			if (Result == "CANCEL") return EndOf[Loop] + 1;
			if (Result != "BACK") return Line + 1;
			for (int i = Line - 1; i > Loop; i--)
				if (Borland.Delphi.System.Unit.CompareStrings(Types.get_Strings(i), "Display Dialog") == 0 && !Commented(Comments, i) && DialogWanted(References.get_Strings(i))) return i;
			return Line;
		}

		/// <summary>
		/// Shows a dialog of the project, read from its layout (&lt;dialog&gt;.dfm in the project
		/// folder). Its text boxes, check boxes and radio buttons show and set the variables named
		/// like them (TRUE or FALSE for a box or button), its labels show variables' values. A button ends it: the button's name in upper case (its caption when it
		/// has no name), for example NEXT, BACK or CANCEL, goes into the step's variable; closing
		/// the window gives CANCEL. A dialog that is not modal stays on screen while the script
		/// goes on, until Hide Dialog or the next dialog.
		/// </summary>
		static string ShowDialog()
		{
			string Variable = F(lDisplayDialog, 2);
			bool Modal = B(lDisplayDialog, 3);
			string Result = "CANCEL";
			HideDialog();
			TForm Form = new TForm(Borland.Vcl.Forms.Unit.Application, 0, wf.wfNormal);
			Borland.Vcl.Classes.Unit.ReadComponentResFile(mUtils.Unit.PROJDIR + E(lDisplayDialog, 1) + ".dfm", Form);
			Form.Caption = Expand(Form.Caption);
			for (int i = 0; i < Form.ComponentCount; i++)
			{
				TComponent C = Form.get_Components(i);
				if (C is TCustomEdit && VarIndex(C.Name) != -1) ((TCustomEdit)C).Text = GetVar(C.Name);
				if (C is TCheckBox && VarIndex(C.Name) != -1) ((TCheckBox)C).Checked = StrToBool(GetVar(C.Name));
				if (C is TRadioButton && VarIndex(C.Name) != -1) ((TRadioButton)C).Checked = StrToBool(GetVar(C.Name));
				if (C is TLabel) ((TLabel)C).Caption = Expand(((TLabel)C).Caption);
				if (C is TButton)
					((TButton)C).OnClick = Sender =>
					{
						Result = Borland.Vcl.SysUtils.Unit.UpperCase(((TButton)Sender).Name.Length > 0 ? ((TButton)Sender).Name : ((TButton)Sender).Caption.Replace("&", "").Trim(' ', '<', '>', '.'));
						if (Modal) Form.ModalResult = Borland.Vcl.Controls.TModalResult.mrOk;
						else
						{
							ReadEdits(Form);
							SetVar(Variable, Result);
							Form.Hide();
						}
					};
			}
			if (!Modal)
			{
				ShownDialog = Form;
				Form.Show();
				return "";
			}
			Form.ShowModal();
			ReadEdits(Form);
			Form.Free();
			SetVar(Variable, Result);
			return Result;
		}

		static void ReadEdits(TForm Form)
		{
			for (int i = 0; i < Form.ComponentCount; i++)
			{
				TComponent C = Form.get_Components(i);
				if (C is TCustomEdit) SetVar(C.Name, ((TCustomEdit)C).Text);
				if (C is TCheckBox) SetVar(C.Name, BoolToStr(((TCheckBox)C).Checked));
				if (C is TRadioButton) SetVar(C.Name, BoolToStr(((TRadioButton)C).Checked));
			}
		}

		/// <summary>Takes the dialog that is not modal off the screen, keeping what was typed in it.</summary>
		static void HideDialog()
		{
			if (ShownDialog == null) return;
			ReadEdits(ShownDialog);
			ShownDialog.Free();
			ShownDialog = null;
		}
	}
}
