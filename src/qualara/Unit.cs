namespace qualara
{
	using System;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Graphics;

	/// <summary>
	/// The project's settings, in the order of the .mpr file's settings lines. A value type, so a
	/// copy handed to a build can be changed without touching the project.
	/// </summary>
	public struct TProjectStruct
	{
		/// <summary>0 uncompressed (CD), 1 single self-extracting file, 2 web.</summary>
		public int BuildLayout;
		public string CompressProfile;
		public bool BuildInFolder;
		public string BuildCustomFolder;
		public string Manufacturer;
		public string Name;
		public string Code;
		public string UpgradeCode;
		public string Version;
		public string Language;
		public string Title;
		public string Subject;
		public string Author;
		public string Comments;
		public string Revision;
		public string arPublisher;
		public string arContact;
		public string arHelp;
		public string arUpdates;
		public string arComments;
		public bool BuildDebug;
		public string OutputFile;
		public bool AutoIncrement;
	}

	/// <summary>
	/// The main window's unit: the open project and its script, kept as parallel per-line lists
	/// (type, reference, comment flag, web media block, breakpoint, rendered text, indent) and one
	/// record list per action kind, each record being the line's reference followed by its fields.
	/// </summary>
	public static class Unit
	{
		public static Tui ui;

		public static TProjectStruct ProjectStruct;
		public static string CurrentProjectName = "";
		public static string ScriptFile = "";
		public static string CurrentLayout = "";
		public static bool Dirty;
		public static bool Running;
		public static bool Stepping;
		public static bool BreakRun;
		public static bool ContinueDebug;
		public static int LastFindIndex;
		public static Borland.Vcl.Types.TPoint LastCursorPos;

		public static TFont fontComment, fontStatement, fontLabel, fontFlowControl, fontDirective, fontPlugIn, fontWindowsInstaller, fontModifySystem, fontLine;

		/// <summary>One indent step of the script view, in pixels.</summary>
		public static int FontWidth = 8;

		public static TStringList RenderCache, IndentHash, ScriptComments, ScriptTypes, ScriptReferences, ScriptFetches, ProhibitedScriptFetches;
		public static TStringList Comments, SetVariable, xIf, xMessageBox, DisplayDialog, DefComponent, SetComponent, GetComponent, CreateFolder, ApplyChanges, ConvertPath, GetFolderLocation, GetSystemSettings, CheckVersion, EditIni, InstallFiles, DoesExist, RunProgram, Short, PlugIn, ReadReg, WriteReg, DeleteFiles, LocalFiles, MediaBlock, eLabel, gLabel, Maths, ReadText, WriteText, GetINI;
		public static TList GlobalLists;
		public static TStringList MRUF, DialogFiles, SupportFiles, Breakpoints, VarWatches, OpaqueClipboard;

		/// <summary>
		/// Lets the list scroll sideways as far as its widest line reaches, indent included.
		/// </summary>
		public static void SetHorizontalScrollBar(Borland.Vcl.StdCtrls.TListBox List)
		{
			int widest = 0;
			for (int i = 0; i < List.Items.Count; i++)
			{
				int width = List.Canvas.TextWidth(List.Items.get_Strings(i));
				if (i < IndentHash.Count) width += Borland.Vcl.SysUtils.Unit.StrToInt(IndentHash.get_Strings(i));
				if (width > widest) widest = width;
			}
			List.ScrollWidth = widest + FontWidth;
		}

		/// <summary>
		/// Refills a combo box with the script's variable names (the name of each Set Variable
		/// record, each once in its first spelling), keeping the text it shows.
		/// </summary>
		public static void ListVariables(Borland.Vcl.StdCtrls.TComboBox Combo)
		{
			string Value = Combo.Text;
			TStringList Seen = new TStringList();
			Combo.Items.Clear();
			for (int i = 1; i <= SetVariable.Count; i++)
				if (i % 3 == 2 && Seen.IndexOf(SetVariable.get_Strings(i - 1)) == -1)
				{
					Combo.Items.Add(SetVariable.get_Strings(i - 1));
					Seen.Add(SetVariable.get_Strings(i - 1));
				}
			Seen.Free();
			Combo.Text = Value;
		}

		/// <summary>
		/// Refills a combo box with the project's dialogs (its .dfm files, without extension),
		/// keeping the text it shows.
		/// </summary>
		public static void ListDialogs(Borland.Vcl.StdCtrls.TComboBox Combo)
		{
			string Value = Combo.Text;
			Combo.Items.Clear();
			for (int i = 1; i <= DialogFiles.Count; i++)
				if (Borland.Vcl.SysUtils.Unit.LowerCase(Borland.Vcl.SysUtils.Unit.ExtractFileExt(DialogFiles.get_Strings(i - 1))) == ".dfm")
					Combo.Items.Add(mUtils.Unit.ExtractFileNameOnly(DialogFiles.get_Strings(i - 1)));
			Combo.Text = Value;
		}

		/// <summary>
		/// The debugger, called before each script line runs: shows the line and the watches, and
		/// while stepping or on a breakpoint waits until Run, Step or Reset. Returns false once Reset
		/// asked the run to stop.
		/// </summary>
		public static bool RunCallback(int Line)
		{
			// Messages are handled before every line, so Reset can stop a script that runs freely.
			Borland.Vcl.Forms.Unit.Application.ProcessMessages();
			if (BreakRun) return false;
			ui.Script.ClearSelection();
			ui.Script.ItemIndex = Line;
			ui.Script[Line] = true;
			ui.RefreshWatches();
			if (Stepping || Borland.Delphi.System.Unit.CompareStrings(Breakpoints.get_Strings(Line), "B") == 0)
			{
				ContinueDebug = false;
				while (!ContinueDebug)
				{
					Borland.Vcl.Forms.Unit.Application.ProcessMessages();
					System.Threading.Thread.Sleep(10);
				}
				ContinueDebug = false;
			}
			return !BreakRun;
		}
	}
}
