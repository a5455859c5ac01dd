namespace qualara
{
	using System;
	using Borland.Vcl.Classes;

	public partial class Tui : Borland.Vcl.Forms.TForm
	{
		/// <summary>
		/// The untitled, empty project the IDE starts with.
		/// </summary>
		public void CreateNewProject()
		{
			ClearProjectStructs();
			Unit.Dirty = false;
			RenderScript();
			AdjustUIProjectChanged();
		}

		/// <summary>
		/// Empties the script lists only: the parallel per-line lists, the rendered lines and every
		/// record list. The project's settings, dialogs and support files stay.
		/// </summary>
		public void ClearScriptStructsOnly()
		{
			Unit.ScriptTypes.Clear();
			Unit.ScriptReferences.Clear();
			Unit.ScriptComments.Clear();
			Unit.ScriptFetches.Clear();
			Unit.Breakpoints.Clear();
			Unit.RenderCache.Clear();
			Unit.IndentHash.Clear();
			for (int i = 1; i <= Unit.GlobalLists.Count; i++)
				(Unit.GlobalLists[i - 1] as TStringList).Clear();
			Script.Items.Clear();
		}

		/// <summary>
		/// Forgets the open project: its script, dialogs, support files, watches and name, and puts
		/// the settings of a new project in place (new product, upgrade and package codes).
		/// </summary>
		public void ClearProjectStructs()
		{
			ClearScriptStructsOnly();
			Unit.ProhibitedScriptFetches.Clear();
			Unit.DialogFiles.Clear();
			Unit.SupportFiles.Clear();
			Unit.VarWatches.Clear();
			Unit.CurrentProjectName = "";
			Unit.ScriptFile = "";
			mUtils.Unit.PROJDIR = mUtils.Unit.EXEDIR;
			Unit.ProjectStruct = new TProjectStruct();
			Unit.ProjectStruct.BuildLayout = 0;
			Unit.ProjectStruct.CompressProfile = "Default";
			Unit.ProjectStruct.BuildInFolder = true;
			Unit.ProjectStruct.BuildCustomFolder = "";
			Unit.ProjectStruct.Manufacturer = "";
			Unit.ProjectStruct.Name = "";
			Unit.ProjectStruct.Code = mUtils.Unit.CreateGUIDUp();
			Unit.ProjectStruct.UpgradeCode = mUtils.Unit.CreateGUIDUp();
			Unit.ProjectStruct.Version = "1.0.0";
			Unit.ProjectStruct.Language = "English";
			Unit.ProjectStruct.Title = "";
			Unit.ProjectStruct.Subject = "";
			Unit.ProjectStruct.Author = "";
			Unit.ProjectStruct.Comments = "";
			Unit.ProjectStruct.Revision = mUtils.Unit.CreateGUIDUp();
			Unit.ProjectStruct.arPublisher = "";
			Unit.ProjectStruct.arContact = "";
			Unit.ProjectStruct.arHelp = "";
			Unit.ProjectStruct.arUpdates = "";
			Unit.ProjectStruct.arComments = "";
			Unit.ProjectStruct.BuildDebug = false;
			Unit.ProjectStruct.OutputFile = "";
			Unit.ProjectStruct.AutoIncrement = false;
			RefreshWatches();
		}

		/// <summary>
		/// Reads a project file in the order SaveExistingProject writes it, then its script.
		/// </summary>
		public void LoadProject(string FileName)
		{
			Borland.Delphi.System.Text F = default(Borland.Delphi.System.Text);
			ClearProjectStructs();
			Unit.CurrentProjectName = FileName;
			mUtils.Unit.PROJDIR = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(FileName));
			Borland.Delphi.System.Unit.AssignFile(ref F, FileName);
			Borland.Delphi.System.Unit.Reset(F);
			Unit.ScriptFile = ReadLine(F);
			ReadSection(F, Unit.DialogFiles);
			ReadSection(F, Unit.SupportFiles);
			ReadSection(F, Unit.Breakpoints);
			ReadSection(F, Unit.VarWatches);
			Unit.ProjectStruct.BuildLayout = Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
			Unit.ProjectStruct.CompressProfile = ReadLine(F);
			Unit.ProjectStruct.BuildInFolder = Borland.Vcl.SysUtils.Unit.StrToBool(ReadLine(F), false);
			Unit.ProjectStruct.BuildCustomFolder = ReadLine(F);
			Unit.ProjectStruct.Manufacturer = ReadLine(F);
			Unit.ProjectStruct.Name = ReadLine(F);
			Unit.ProjectStruct.Code = ReadLine(F);
			Unit.ProjectStruct.UpgradeCode = ReadLine(F);
			Unit.ProjectStruct.Version = ReadLine(F);
			Unit.ProjectStruct.Language = ReadLine(F);
			Unit.ProjectStruct.Title = ReadLine(F);
			Unit.ProjectStruct.Subject = ReadLine(F);
			Unit.ProjectStruct.Author = ReadLine(F);
			Unit.ProjectStruct.Comments = ReadLine(F);
			Unit.ProjectStruct.Revision = ReadLine(F);
			Unit.ProjectStruct.arPublisher = ReadLine(F);
			Unit.ProjectStruct.arContact = ReadLine(F);
			Unit.ProjectStruct.arHelp = ReadLine(F);
			Unit.ProjectStruct.arUpdates = ReadLine(F);
			Unit.ProjectStruct.arComments = ReadLine(F);
			Unit.ProjectStruct.BuildDebug = Borland.Vcl.SysUtils.Unit.StrToBool(ReadLine(F), false);
			Unit.ProjectStruct.OutputFile = ReadLine(F);
			Unit.ProjectStruct.AutoIncrement = Borland.Vcl.SysUtils.Unit.StrToBool(ReadLine(F), false);
			Borland.Delphi.System.Unit.CloseFile(F);
			LoadScript(Unit.ScriptFile);
			// A project written by hand or by a tool may list fewer breakpoints than lines; every
			// line needs its entry.
			while (Unit.Breakpoints.Count < Unit.ScriptTypes.Count) Unit.Breakpoints.Add("");
			Unit.Dirty = false;
			AdjustUIProjectChanged();
			AddToMRUF(FileName);
			RefreshWatches();
		}

		static string ReadLine(Borland.Delphi.System.Text F)
		{
			string S = F.ReadWideString();
			F.ReadLn();
			return S;
		}

		/// <summary>
		/// Reads lines into List up to the "$" line that closes the section.
		/// </summary>
		static void ReadSection(Borland.Delphi.System.Text F, TStringList List)
		{
			string S;
			while (!F.Eof() && Borland.Delphi.System.Unit.CompareStrings(S = ReadLine(F), "$") != 0)
				List.Add(S);
		}

		/// <summary>
		/// Shows the open project in the caption and the project manager, and enables the commands
		/// that may be used while a script runs or while none does.
		/// </summary>
		public void AdjustUIProjectChanged()
		{
			string name = Unit.CurrentProjectName;
			if (Borland.Delphi.System.Unit.CompareStrings(name, "") == 0) name = "untitled";
			else name = mUtils.Unit.ExtractFileNameOnly(name);
			Caption = Borland.Vcl.Forms.Unit.Application.Title + " - " + name;
			Reset1.Enabled = Unit.Running;
			RunwithoutDebugging1.Enabled = !Unit.Running;
			Compile1.Enabled = !Unit.Running;
			Build1.Enabled = !Unit.Running;
			BatchBuild1.Enabled = !Unit.Running;
			Options1.Enabled = !Unit.Running;
			NewProject1.Enabled = !Unit.Running;
			OpenProject1.Enabled = !Unit.Running;
			Reopen.Enabled = !Unit.Running && Unit.MRUF.Count > 0;
			if (mproject.Unit.Project != null)
			{
				mproject.Unit.Project.SetProject(Unit.CurrentProjectName);
				mproject.Unit.Project.SetScript(Unit.ScriptFile);
				mproject.Unit.Project.SetDialogs(Unit.DialogFiles);
				mproject.Unit.Project.SetSupport(Unit.SupportFiles);
			}
		}

		/// <summary>
		/// The IDE's settings file, in the program's folder.
		/// </summary>
		static string SettingsFile()
		{
			return mUtils.Unit.EXEDIR + "settings.txt";
		}

		Borland.Vcl.Graphics.TFont[] ScriptFonts()
		{
			return new Borland.Vcl.Graphics.TFont[] { Unit.fontComment, Unit.fontStatement, Unit.fontLabel, Unit.fontFlowControl, Unit.fontDirective, Unit.fontPlugIn, Unit.fontWindowsInstaller, Unit.fontModifySystem, Unit.fontLine };
		}

		/// <summary>
		/// Loads the script view's fonts and colours, the recent projects and the window layout
		/// kept by SaveUISettings. Without a settings file, the script view's default colours apply.
		/// </summary>
		public void LoadUISettings()
		{
			Borland.Delphi.System.Text F = default(Borland.Delphi.System.Text);
			Borland.Vcl.Graphics.TColor[] colors = { Borland.Vcl.Graphics.TColor.clGreen, Borland.Vcl.Graphics.TColor.clBlack, Borland.Vcl.Graphics.TColor.clMaroon, Borland.Vcl.Graphics.TColor.clBlue, Borland.Vcl.Graphics.TColor.clPurple, Borland.Vcl.Graphics.TColor.clTeal, Borland.Vcl.Graphics.TColor.clNavy, Borland.Vcl.Graphics.TColor.clRed, Borland.Vcl.Graphics.TColor.clGray };
			Borland.Vcl.Graphics.TFontStyles[] styles = { Borland.Vcl.Graphics.TFontStyles.fsItalic, 0, Borland.Vcl.Graphics.TFontStyles.fsBold, Borland.Vcl.Graphics.TFontStyles.fsBold, 0, Borland.Vcl.Graphics.TFontStyles.fsBold, 0, Borland.Vcl.Graphics.TFontStyles.fsBold, 0 };
			Borland.Vcl.Graphics.TFont[] fonts = ScriptFonts();
			for (int i = 0; i < fonts.Length; i++)
			{
				fonts[i].Color = colors[i];
				fonts[i].Style = styles[i];
			}
			if (Borland.Vcl.SysUtils.Unit.FileExists(SettingsFile()))
			{
				Borland.Delphi.System.Unit.AssignFile(ref F, SettingsFile());
				Borland.Delphi.System.Unit.Reset(F);
				Script.Font.Name = ReadLine(F);
				Script.Font.Size = Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
				Script.Color = (Borland.Vcl.Graphics.TColor)Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
				for (int i = 0; i < fonts.Length; i++)
				{
					fonts[i].Color = (Borland.Vcl.Graphics.TColor)Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
					fonts[i].Style = (Borland.Vcl.Graphics.TFontStyles)Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
				}
				Unit.CurrentLayout = ReadLine(F);
				Unit.MRUF.Clear();
				ReadSection(F, Unit.MRUF);
				Borland.Delphi.System.Unit.CloseFile(F);
			}
			Script.Canvas.Font.Assign(Script.Font);
			Unit.FontWidth = Script.Canvas.TextWidth("000");
			RefreshLayoutList();
			if (Layouts.ItemIndex != -1) LayoutsChange(this);
			RehashIndents();
			Script.Refresh();
		}

		/// <summary>
		/// Keeps the script view's font, colours and styles, the window layout in use and the
		/// recent projects for the next start.
		/// </summary>
		public void SaveUISettings()
		{
			Borland.Delphi.System.Text F = default(Borland.Delphi.System.Text);
			Borland.Delphi.System.Unit.AssignFile(ref F, SettingsFile());
			Borland.Delphi.System.Unit.Rewrite(F);
			F.WriteWideString(Script.Font.Name, 0).WriteLn();
			F.WriteInteger(Script.Font.Size, 0).WriteLn();
			F.WriteInteger((int)Script.Color, 0).WriteLn();
			foreach (Borland.Vcl.Graphics.TFont font in ScriptFonts())
			{
				F.WriteInteger((int)font.Color, 0).WriteLn();
				F.WriteInteger((int)font.Style, 0).WriteLn();
			}
			F.WriteWideString(Unit.CurrentLayout, 0).WriteLn();
			for (int i = 1; i <= Unit.MRUF.Count; i++)
				F.WriteWideString(Unit.MRUF.get_Strings(i - 1), 0).WriteLn();
			F.WriteWideChar('$', 0).WriteLn();
			Borland.Delphi.System.Unit.CloseFile(F);
		}

		/// <summary>
		/// Puts a project at the top of the recent projects, once, keeping the eight latest.
		/// </summary>
		public void AddToMRUF(string FileName)
		{
			int i = Unit.MRUF.IndexOf(FileName);
			if (i != -1) Unit.MRUF.Delete(i);
			Unit.MRUF.Insert(0, FileName);
			while (Unit.MRUF.Count > 8) Unit.MRUF.Delete(Unit.MRUF.Count - 1);
			RepaintMRUF();
		}

		/// <summary>
		/// Rebuilds File > Reopen from the recent projects.
		/// </summary>
		public void RepaintMRUF()
		{
			Reopen.Clear();
			for (int i = 1; i <= Unit.MRUF.Count; i++)
			{
				Borland.Vcl.Menus.TMenuItem item = new Borland.Vcl.Menus.TMenuItem(this);
				item.Caption = "&" + Borland.Vcl.SysUtils.Unit.IntToStr(i) + " " + Unit.MRUF.get_Strings(i - 1);
				item.Tag = i - 1;
				item.OnClick = ReopenItemClick;
				Reopen.Add(item);
			}
			Reopen.Enabled = !Unit.Running && Unit.MRUF.Count > 0;
		}

		/// <summary>
		/// Opens the recent project of the clicked Reopen item, after the unsaved-work check.
		/// </summary>
		public void ReopenItemClick(object Sender)
		{
			string FileName = Unit.MRUF.get_Strings((Sender as Borland.Vcl.Menus.TMenuItem).Tag);
			if (IsSafeToCloseProject()) LoadProject(FileName);
		}

		/// <summary>
		/// Fills the Layouts box with the saved layouts (the .mil files in the program's folder)
		/// and selects the one in use.
		/// </summary>
		public void RefreshLayoutList()
		{
			TStringList L = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "*.mil", false, false);
			Layouts.Items.Clear();
			for (int i = 1; i <= L.Count; i++)
				Layouts.Items.Add(mUtils.Unit.ExtractFileNameOnly(L.get_Strings(i - 1)));
			L.Free();
			Layouts.ItemIndex = Layouts.Items.IndexOf(Unit.CurrentLayout);
		}

		/// <summary>
		/// Writes one tool window's state to a layout file: shown or not, where it is docked
		/// (LEFT, RIGHT, BOTTOM, or FLOAT when it floats) and its bounds.
		/// </summary>
		public void SaveControlState(ref Borland.Delphi.System.Text F, Borland.Vcl.Forms.TForm Form)
		{
			string host = "FLOAT";
			if (object.Equals(Form.HostDockSite, LeftDockPanel)) host = "LEFT";
			if (object.Equals(Form.HostDockSite, RightDockPanel)) host = "RIGHT";
			if (object.Equals(Form.HostDockSite, BottomDockPanel)) host = "BOTTOM";
			F.WriteBoolean(Form.Visible, 0).WriteLn();
			F.WriteWideString(host, 0).WriteLn();
			F.WriteInteger(Form.Left, 0).WriteLn();
			F.WriteInteger(Form.Top, 0).WriteLn();
			F.WriteInteger(Form.Width, 0).WriteLn();
			F.WriteInteger(Form.Height, 0).WriteLn();
		}

		/// <summary>
		/// Reads what SaveControlState wrote and docks, floats, shows or hides the window to match,
		/// at its saved size.
		/// </summary>
		public void LoadControlState(ref Borland.Delphi.System.Text F, Borland.Vcl.Forms.TForm Form)
		{
			bool shown = Borland.Vcl.SysUtils.Unit.StrToBool(ReadLine(F), false);
			string host = ReadLine(F);
			Borland.Vcl.Types.TRect r;
			r.Left = Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
			r.Top = Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
			r.Right = r.Left + Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
			r.Bottom = r.Top + Borland.Vcl.SysUtils.Unit.StrToInt(ReadLine(F));
			Form.Visible = shown;
			if (Borland.Delphi.System.Unit.CompareStrings(host, "LEFT") == 0) Form.ManualDock(LeftDockPanel);
			else if (Borland.Delphi.System.Unit.CompareStrings(host, "RIGHT") == 0) Form.ManualDock(RightDockPanel);
			else if (Borland.Delphi.System.Unit.CompareStrings(host, "BOTTOM") == 0) Form.ManualDock(BottomDockPanel);
			else Form.ManualFloat(r);
			// A docked window shown gets the size it had back through its dock site.
			if (shown && object.Equals(Form.HostDockSite, BottomDockPanel)) BottomDockPanel.Height = r.Bottom - r.Top;
			else if (shown && Form.HostDockSite != null) Form.HostDockSite.Width = r.Right - r.Left;
		}
	}
}
