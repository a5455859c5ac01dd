namespace mscriptexec
{
	using System;
	using System.Collections.Generic;
	using Borland.Vcl.Classes;

	public static partial class Unit
	{
		/// <summary>
		/// The built-in action kinds, as ScriptTypes names them; any other kind is a plug-in action.
		/// </summary>
		static readonly string[] BuiltInKinds = { "Comment", "Set Variable", "If", "Else If", "Else", "End", "MessageBox", "Display Dialog", "Hide Dialog", "Wizard Loop", "Terminate Install", "Reboot Computer", "Define Component", "Set Component State", "Get Component State", "Apply Changes", "Create Folder", "Convert Path", "Get Folder Location", "Get System Settings", "Check File Version", "Edit INI File", "Install Files", "Does File/Folder Exist", "Run Program", "Create Shortcut", "Read Registry", "Write Registry", "Delete Files", "Copy/Move Local Files", "Web Media Block", "Label", "GoTo Label", "Mathematics", "Read from Text File", "Write to Text File", "Get INI File Settings" };

		// The record lists' places in GlobalLists (the main window builds it in this order).
		const int lSetVariable = 1, lIf = 2, lMessageBox = 3, lDisplayDialog = 4, lDefComponent = 5, lSetComponent = 6, lGetComponent = 7, lCreateFolder = 8, lApplyChanges = 9, lConvertPath = 10, lGetFolderLocation = 11, lGetSystemSettings = 12, lCheckVersion = 13, lEditIni = 14, lInstallFiles = 15, lDoesExist = 16, lRunProgram = 17, lShort = 18, lPlugIn = 19, lReadReg = 20, lWriteReg = 21, lDeleteFiles = 22, lLocalFiles = 23, lMediaBlock = 24, leLabel = 25, lgLabel = 26, lMaths = 27, lReadText = 28, lWriteText = 29, lGetINI = 30;

		static bool IsBuiltIn(string Kind)
		{
			return Array.IndexOf(BuiltInKinds, Kind) != -1;
		}

		static bool Commented(TStringList Comments, int Line)
		{
			return Line < Comments.Count && Borland.Delphi.System.Unit.CompareStrings(Comments.get_Strings(Line), "C") == 0;
		}

		/// <summary>
		/// Field N (1 based) of the record Reference in the record list at place List of Lists.
		/// </summary>
		static string Field(TList Lists, int List, string Reference, int N)
		{
			TStringList L = (TStringList)Lists[List];
			return L.get_Strings(L.IndexOf(Reference) + N);
		}

		static bool IsGuid(string S)
		{
			Guid g;
			return Guid.TryParseExact(S ?? "", "B", out g);
		}

		/// <summary>
		/// Checks the script before it is built or run. Returns -1 when it is sound; else the index
		/// of the first faulty line with its fault in ErrMsg; or Types.Count + 1 when the faults are
		/// in the project's settings, with every one of them in ErrMsg. Commented lines are not
		/// checked.
		/// </summary>
		public static int CompileScript(TStringList Types, TStringList References, TStringList Comments, TList GlobalLists, ref string ErrMsg)
		{
			int Bad = -1;
			string BadMsg = "";
			// The blocks open at the current line: the line that opened each (If or Wizard Loop) and
			// whether an Else has been met in it.
			List<int> Open = new List<int>();
			List<bool> ElseMet = new List<bool>();
			Dictionary<string, int> Labels = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			List<int> GoTos = new List<int>();
			Action<int, string> Fault = (Line, Msg) => { if (Bad == -1 || Line < Bad) { Bad = Line; BadMsg = Msg; } };

			for (int i = 0; i < Types.Count; i++)
			{
				if (Commented(Comments, i)) continue;
				string Kind = Types.get_Strings(i);
				string Ref = References.get_Strings(i);
				bool InIf = Open.Count > 0 && Borland.Delphi.System.Unit.CompareStrings(Types.get_Strings(Open[Open.Count - 1]), "If") == 0;
				switch (Kind)
				{
					case "If":
					case "Wizard Loop":
						Open.Add(i);
						ElseMet.Add(false);
						break;
					case "Else If":
					case "Else":
						if (!InIf) Fault(i, Kind + " has no If before it.");
						else if (ElseMet[ElseMet.Count - 1]) Fault(i, Kind + " comes after the Else of its If.");
						else if (Kind == "Else") ElseMet[ElseMet.Count - 1] = true;
						break;
					case "End":
						if (Open.Count == 0) Fault(i, "End has no If or Wizard Loop to close.");
						else
						{
							Open.RemoveAt(Open.Count - 1);
							ElseMet.RemoveAt(ElseMet.Count - 1);
						}
						break;
					case "Label":
						string Name = Field(GlobalLists, leLabel, Ref, 1);
						if (Labels.ContainsKey(Name)) Fault(i, "The label " + Name + " is defined twice.");
						else Labels.Add(Name, i);
						break;
					case "GoTo Label":
						GoTos.Add(i);
						break;
					case "Display Dialog":
						string Dialog = Field(GlobalLists, lDisplayDialog, Ref, 1);
						if (qualara.Unit.DialogFiles.IndexOf(Dialog + ".dfm") == -1) Fault(i, "The dialog " + Dialog + " is not part of the project.");
						break;
					default:
						if (!IsBuiltIn(Kind) && (PlugAct == null || PlugAct.IndexOf(Kind) == -1)) Fault(i, "The plug-in for the action " + Kind + " is not installed.");
						break;
				}
			}
			foreach (int i in GoTos)
				if (!Labels.ContainsKey(Field(GlobalLists, lgLabel, References.get_Strings(i), 1)))
					Fault(i, "The label " + Field(GlobalLists, lgLabel, References.get_Strings(i), 1) + " does not exist.");
			// The outermost block left open is reported at the line that opened it.
			if (Open.Count > 0) Fault(Open[0], Types.get_Strings(Open[0]) + " has no End.");
			if (Bad != -1)
			{
				ErrMsg = BadMsg;
				return Bad;
			}

			// Settings the Windows Installer database cannot be built without.
			qualara.TProjectStruct P = qualara.Unit.ProjectStruct;
			string Msg = "";
			if (String.IsNullOrEmpty(P.Name)) Msg = Msg + "The product has no name.\r\n";
			if (String.IsNullOrEmpty(P.Manufacturer)) Msg = Msg + "The product has no manufacturer.\r\n";
			if (!IsGuid(P.Code)) Msg = Msg + "The product code is not a GUID.\r\n";
			// A product without an upgrade code (the Project Wizard makes them) is not upgraded.
			if (!String.IsNullOrEmpty(P.UpgradeCode) && !IsGuid(P.UpgradeCode)) Msg = Msg + "The upgrade code is not a GUID.\r\n";
			if (!IsGuid(P.Revision)) Msg = Msg + "The package code (revision) is not a GUID.\r\n";
			// Windows Installer versions: major.minor.build, the minor and build parts optional (the
			// Project Wizard starts at 1.0), at most 255.255.65535.
			if (!System.Text.RegularExpressions.Regex.IsMatch(P.Version ?? "", @"^(25[0-5]|2[0-4]\d|1?\d?\d)(\.(25[0-5]|2[0-4]\d|1?\d?\d)(\.\d{1,5})?)?$") || (P.Version.Split('.').Length == 3 && int.Parse(P.Version.Split('.')[2]) > 65535))
				Msg = Msg + "The product version must be up to three numbers such as 1.0.0 (at most 255.255.65535).\r\n";
			if (!P.BuildInFolder && String.IsNullOrEmpty(P.BuildCustomFolder)) Msg = Msg + "No build folder is set.\r\n";
			if (Msg.Length > 0)
			{
				ErrMsg = Msg;
				return Types.Count + 1;
			}
			ErrMsg = "";
			return -1;
		}
	}
}
