namespace mscriptexec
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;
	using Borland.Vcl.Classes;
	using SysUtils = Borland.Vcl.SysUtils.Unit;

	public static partial class Unit
	{
		/// <summary>
		/// Script folder variables and the Windows Installer directory properties they stand for:
		///   $TARGETDIR$ TARGETDIR, $PROGRAMFILES$ ProgramFilesFolder, $COMMONFILES$ CommonFilesFolder,
		///   $WINDIR$ WindowsFolder, $WINSYSDIR$ SystemFolder, $DESKTOPDIR$ DesktopFolder,
		///   $SHORTCUTFILES$ and $SHORTCUTFILESALL$ ProgramMenuFolder (per user or all users as ALLUSERS says).
		/// Any other $NAME$ opening a path becomes a directory named NAME under TARGETDIR, i.e. the public
		/// property the setup program sets from the script variable (so $SHORTCUTFOLDER$\x is SHORTCUTFOLDER
		/// plus x); a fixed path such as C:\Tools becomes a directory whose property holds that path; a path
		/// with neither lies under TARGETDIR. Only a leading $NAME$ is mapped: one further on in a path stays
		/// part of a folder name. In values (registry data, INI values, shortcut targets) $NAME$
		/// becomes [property], and the backslash after one of the folders above is dropped because those
		/// properties end with one.
		/// </summary>
		static readonly Dictionary<string, string> FolderProperties = new Dictionary<string, string>
		{
			{ "TARGETDIR", "TARGETDIR" }, { "PROGRAMFILES", "ProgramFilesFolder" }, { "COMMONFILES", "CommonFilesFolder" },
			{ "WINDIR", "WindowsFolder" }, { "WINSYSDIR", "SystemFolder" }, { "DESKTOPDIR", "DesktopFolder" },
			{ "SHORTCUTFILES", "ProgramMenuFolder" }, { "SHORTCUTFILESALL", "ProgramMenuFolder" }
		};

		/// <summary>The tables written: name, column names, column types, key columns.</summary>
		static readonly string[][] MsiTables =
		{
			new[] { "Property", "Property Value", "s72 l0", "Property" },
			new[] { "Directory", "Directory Directory_Parent DefaultDir", "s72 S72 l255", "Directory" },
			new[] { "Feature", "Feature Feature_Parent Title Description Display Level Directory_ Attributes", "s38 S38 L64 L255 I2 i2 S72 i2", "Feature" },
			new[] { "Component", "Component ComponentId Directory_ Attributes Condition KeyPath", "s72 S38 s72 i2 S255 S72", "Component" },
			new[] { "FeatureComponents", "Feature_ Component_", "s38 s72", "Feature_ Component_" },
			new[] { "File", "File Component_ FileName FileSize Version Language Attributes Sequence", "s72 s72 l255 i4 S72 S20 I2 i4", "File" },
			new[] { "SelfReg", "File_ Cost", "s72 I2", "File_" },
			new[] { "Media", "DiskId LastSequence DiskPrompt Cabinet VolumeLabel Source", "i2 i4 L64 S255 S32 S72", "DiskId" },
			new[] { "CreateFolder", "Directory_ Component_", "s72 s72", "Directory_ Component_" },
			new[] { "Shortcut", "Shortcut Directory_ Name Component_ Target Arguments Description Hotkey Icon_ IconIndex ShowCmd WkDir", "s72 s72 l128 s72 s72 S255 L255 I2 S72 I2 I2 S72", "Shortcut" },
			new[] { "Registry", "Registry Root Key Name Value Component_", "s72 i2 l255 L255 L0 s72", "Registry" },
			new[] { "RemoveRegistry", "RemoveRegistry Root Key Name Component_", "s72 i2 l255 L255 s72", "RemoveRegistry" },
			new[] { "IniFile", "IniFile FileName DirProperty Section Key Value Action Component_", "s72 l255 S72 l96 l128 l255 i2 s72", "IniFile" },
			new[] { "RemoveIniFile", "RemoveIniFile FileName DirProperty Section Key Value Action Component_", "s72 l255 S72 l96 l128 L255 i2 s72", "RemoveIniFile" },
			new[] { "RemoveFile", "FileKey Component_ FileName DirProperty InstallMode", "s72 s72 L255 s72 i2", "FileKey" },
			new[] { "InstallExecuteSequence", "Action Condition Sequence", "s72 S255 I2", "Action" },
			new[] { "InstallUISequence", "Action Condition Sequence", "s72 S255 I2", "Action" },
			new[] { "Error", "Error Message", "i2 L0", "Error" },
			new[] { "ActionText", "Action Description Template", "s72 L0 L0", "Action" }
		};

		static readonly string[] ExecuteSequence = { "CostInitialize 800", "FileCost 900", "CostFinalize 1000", "InstallValidate 1400",
			"InstallInitialize 1500", "ProcessComponents 1600", "UnpublishFeatures 1800", "SelfUnregModules 2200", "RemoveRegistryValues 2600",
			"RemoveIniValues 3100", "RemoveShortcuts 3200", "RemoveFiles 3500", "RemoveFolders 3600", "CreateFolders 3700", "InstallFiles 4000",
			"CreateShortcuts 4500", "WriteRegistryValues 5000", "WriteIniValues 5100", "SelfRegModules 5600", "RegisterProduct 6100",
			"PublishFeatures 6300", "PublishProduct 6400", "InstallFinalize 6600" };

		static readonly string[] UISequence = { "CostInitialize 800", "FileCost 900", "CostFinalize 1000", "ExecuteAction 1300" };

		/// <summary>Error and ActionText rows (the installer's own texts; a build drops both tables).</summary>
		static readonly string[][] ErrorTexts =
		{
			new[] { "0", "{{Fatal error: }}" }, new[] { "1", "{{Error [1]. }}" }, new[] { "2", "Warning [1]. " }, new[] { "4", "Info [1]. " },
			new[] { "5", "The installer has encountered an unexpected error installing this package. The error code is [1]. {{The arguments are: [2], [3], [4]}}" }
		};

		static readonly string[][] ActionTexts =
		{
			new[] { "InstallFiles", "Copying new files", "File: [1],  Directory: [9],  Size: [6]" },
			new[] { "CreateFolders", "Creating folders", "Folder: [1]" },
			new[] { "CreateShortcuts", "Creating shortcuts", "Shortcut: [1]" },
			new[] { "WriteRegistryValues", "Writing system registry values", "Key: [1], Name: [2], Value: [3]" },
			new[] { "WriteIniValues", "Writing INI file values", "File: [1],  Section: [2],  Key: [3], Value: [4]" },
			new[] { "SelfRegModules", "Registering modules", "File: [1], Folder: [2]" },
			new[] { "RemoveFiles", "Removing files", "File: [1], Directory: [9]" },
			new[] { "RemoveShortcuts", "Removing shortcuts", "Shortcut: [1]" },
			new[] { "RemoveRegistryValues", "Removing system registry values", "Key: [1], Name: [2]" },
			new[] { "RemoveIniValues", "Removing INI files entries", "File: [1],  Section: [2],  Key: [3], Value: [4]" }
		};

		/// <summary>
		/// Writes the Windows Installer database MsiFile from the build hand-off data (mautomate's th*
		/// globals, thGlobal holding every record). The files of each Install Files line are copied to
		/// the "data\" folder beside MsiFile: under data\OFFLINE\, or under data\BLOCK\ for the web media
		/// block BLOCK in force on that line when WebBuild is set (blocks excluded from the build are
		/// listed but not copied). Below that comes the root folder's property and the rest of the target
		/// path, e.g. data\OFFLINE\TARGETDIR\Docs\readme.txt, which the Directory table gives as the
		/// files' source, relative to a copy of the database in data\. For each such line the script's
		/// fetch entry becomes "BLOCK\" (web builds only, "" otherwise); ComponentSpaces gets the bytes
		/// of each Define Component, in script order. A line belongs to a component inside an If on the
		/// variable a Get Component State of that component filled, compared Equals TRUE (its Else part
		/// does not); the n-th Define Component is Feature&lt;n&gt;, a line in none belongs to DefaultFeature.
		/// With a build thread each stage is reported through it, and a cancel stops before the next.
		/// </summary>
		public static void CompileMSI(string MsiFile, mbuildthread.TBuildThread Thread, bool WebBuild)
		{
			qualara.TProjectStruct P = mautomate.Unit.thProjectStruct;
			TStringList Types = mautomate.Unit.thScriptTypes, Refs = mautomate.Unit.thScriptReferences, G = mautomate.Unit.thGlobal;
			TStringList Fetches = mautomate.Unit.thScriptFetches, Prohibited = mautomate.Unit.thProhibitedScriptFetches;
			string Data = mUtils.Unit.AssertDir(SysUtils.ExtractFilePath(MsiFile)) + "data\\";
			TMsiTables T = new TMsiTables { Seed = P.UpgradeCode };
			List<string[]> Copies = new List<string[]>();
			Dictionary<string, string> Features = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, string> StateVars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, long> Spaces = new Dictionary<string, long>();
			List<string> Nest = new List<string>();
			string Block = "", Lcid = LanguageId(P.Language);
			string Comp, Dir, Src;
			int Files = 0;

			if (!Report(Thread, "Compiling script into Windows Installer tables")) return;
			ComponentSpaces.Clear();
			Prohibited.Clear();
			T.Dir(null, "", out Src);
			T.Add("Feature", "DefaultFeature", "", P.Name, "", "0", "1", "", "0");
			for (int i = 0; i < Types.Count; i++)
			{
				Fetches.set_Strings(i, "");
				if (Borland.Delphi.System.Unit.CompareStrings(mautomate.Unit.thScriptComments.get_Strings(i), "C") == 0) continue;
				int r = G.IndexOf(Refs.get_Strings(i));
				Func<int, string> F = n => G.get_Strings(r + n);
				string Feature = Nest.Count > 0 ? Nest[Nest.Count - 1] : "DefaultFeature";
				string Kind = Types.get_Strings(i);
				switch (Kind)
				{
					case "Web Media Block":
						Block = F(1);
						if (WebBuild && Block != "" && StrToBool(F(3)) && Prohibited.IndexOf(Block + "\\") == -1) Prohibited.Add(Block + "\\");
						break;
					case "Define Component":
						string Name = F(1), Parent = "";
						int Slash = Name.LastIndexOf('\\');
						if (Slash > 0) Features.TryGetValue(Name.Substring(0, Slash), out Parent);
						Features[Name] = "Feature" + (Spaces.Count + 1);
						Spaces[Features[Name]] = 0;
						T.Add("Feature", Features[Name], Parent, Name.Substring(Slash + 1), F(3).Replace("$NEWLINE$", " "), Spaces.Count.ToString(), StrToBool(F(2)) ? "1" : "2", "", "0");
						break;
					case "Get Component State":
						StateVars[F(2)] = F(1);
						break;
					case "If":
						string Of;
						if (F(2) == "0" && !StrToBool(F(4)) && SysUtils.UpperCase(F(3)) == "TRUE" && StateVars.TryGetValue(F(1), out Of) && Features.TryGetValue(Of, out Of))
							Nest.Add(Of);
						else
							Nest.Add(Feature);
						break;
					case "Else If":
					case "Else":
						if (Nest.Count > 0) Nest[Nest.Count - 1] = Nest.Count > 1 ? Nest[Nest.Count - 2] : "DefaultFeature";
						break;
					case "Wizard Loop":
						Nest.Add(Feature);
						break;
					case "End":
						if (Nest.Count > 0) Nest.RemoveAt(Nest.Count - 1);
						break;
					case "Install Files":
						string Source = F(1);
						if (!Path.IsPathRooted(Source.Replace('\\', '/')) && Source.IndexOf(':') < 0) Source = mUtils.Unit.PROJDIR + Source;
						if (SysUtils.DirectoryExists(Source)) Source = mUtils.Unit.AssertDir(Source) + "*.*";
						string Line = WebBuild ? Block : "";
						TStringList Found = mUtils.Unit.FindAllFilesEx(Source, StrToBool(F(2)), false);
						int FileAttr = 8192 | (StrToBool(F(4)) ? 1 : 0) | (StrToBool(F(5)) ? 2 : 0) | (StrToBool(F(6)) ? 4 : 0) | (StrToBool(F(7)) ? 512 : 0) | (StrToBool(F(8)) ? 1024 : 0);
						int CompAttr = (StrToBool(F(10)) ? 8 : 0) | (StrToBool(F(11)) ? 16 : 0) | (StrToBool(F(12)) ? 128 : 0);
						Dictionary<string, string> Comps = new Dictionary<string, string>();
						if (Found.Count > 0 && Line != "") Fetches.set_Strings(i, Line + "\\");
						for (int k = 0; k < Found.Count; k++)
						{
							string Full = Found.get_Strings(k);
							string Sub = SysUtils.ExtractFilePath(Full).Substring(SysUtils.ExtractFilePath(Source).Length).Replace('/', '\\');
							Dir = T.Dir(Line == "" ? "OFFLINE" : Line, mUtils.Unit.AssertDir(F(3)) + Sub, out Src);
							string Key = "File" + (++Files);
							long Size = new FileInfo(Full).Length;
							if (!Comps.TryGetValue(Dir, out Comp))
								Comps[Dir] = Comp = T.Component(Refs.get_Strings(i) + F(3) + Sub, Dir, CompAttr, Key, Feature);
							T.Add("File", Key, Comp, T.ShortLong(SysUtils.ExtractFileName(Full)), Size.ToString(), "", "", FileAttr.ToString(), Files.ToString());
							if (StrToBool(F(9))) T.Add("SelfReg", Key, "");
							if (Spaces.ContainsKey(Feature)) Spaces[Feature] += Size;
							if (Prohibited.IndexOf(Line + "\\") == -1) Copies.Add(new[] { Full, Data + Src + SysUtils.ExtractFileName(Full) });
						}
						Found.Free();
						break;
					case "Create Folder":
						Dir = T.Dir(null, F(1), out Src);
						T.Add("CreateFolder", Dir, T.Component(Refs.get_Strings(i), Dir, 0, "", Feature));
						break;
					case "Create Shortcut":
						Dir = T.Dir(null, F(3), out Src);
						string ShowCmd = F(9) == "1" ? "7" : F(9) == "2" ? "3" : "1";
						T.Add("Shortcut", "Shortcut" + i, Dir, T.ShortLong(F(2)), T.Component(Refs.get_Strings(i), Dir, 0, "", Feature), Fmt(F(1)), Fmt(F(5)), F(4), "", "", "", ShowCmd, F(6) == "" ? "" : T.Dir(null, F(6), out Src));
						break;
					case "Write Registry":
						// Operation 0 writes the value, 1 deletes the value, 2 deletes the key. Roots are HKCR, HKCU,
						// HKLM, HKU, and HKCC, which the Registry table lacks: it is the HKLM key it links to.
						string Root = F(2) == "4" ? "2" : F(2), RegKey = Fmt((F(2) == "4" ? @"SYSTEM\CurrentControlSet\Hardware Profiles\Current\" : "") + F(3));
						if (F(1) == "0")
						{
							string Value = StrToBool(F(7)) ? "#" + F(5) : (F(5).StartsWith("#") ? "#" : "") + Fmt(F(5));
							T.Add("Registry", "Registry" + i, Root, RegKey, Fmt(F(4)), Value, T.Component(Refs.get_Strings(i), "TARGETDIR", 4, "Registry" + i, Feature));
						}
						else
							T.Add("RemoveRegistry", "Registry" + i, Root, RegKey, F(1) == "1" ? Fmt(F(4)) : "-", T.Component(Refs.get_Strings(i), "TARGETDIR", 0, "", Feature));
						break;
					case "Edit INI File":
						// Action 0 writes the value, 1 deletes it; 2 (delete section) has no installer table. No
						// folder is the Windows folder.
						if (F(3) == "2") break;
						Dir = T.Dir(null, F(1) == "" ? "$WINDIR$" : F(1), out Src);
						Comp = T.Component(Refs.get_Strings(i), Dir, 0, "", Feature);
						T.Add(F(3) == "0" ? "IniFile" : "RemoveIniFile", "IniFile" + i, T.ShortLong(F(2)), F(1) == "" ? "" : Dir, F(4), F(5), Fmt(F(6)), F(3) == "0" ? "0" : "2", Comp);
						break;
					case "Delete Files":
						int Mode = (StrToBool(F(3)) ? 1 : 0) | (StrToBool(F(4)) ? 2 : 0);
						Dir = T.Dir(null, F(1), out Src);
						if (Mode != 0) T.Add("RemoveFile", "RemoveFile" + i, T.Component(Refs.get_Strings(i), Dir, 0, "", Feature), T.ShortLong(F(2)), Dir, Mode.ToString());
						break;
				}
			}
			for (int n = 1; n <= Spaces.Count; n++) ComponentSpaces.Add(Spaces["Feature" + n].ToString());

			if (!Report(Thread, "Laying out installation files")) return;
			mUtils.Unit.WipeFolder(Data, true);
			SysUtils.ForceDirectories(Data);
			foreach (string[] Copy in Copies)
			{
				SysUtils.ForceDirectories(SysUtils.ExtractFilePath(Copy[1]));
				File.Copy(Copy[0], Copy[1], true);
			}

			if (!Report(Thread, "Writing Windows Installer database")) return;
			T.Property("ProductCode", P.Code);
			T.Property("ProductName", P.Name == "" ? mUtils.Unit.ExtractFileNameOnly(MsiFile) : P.Name);
			T.Property("Manufacturer", P.Manufacturer);
			T.Property("ProductVersion", P.Version);
			T.Property("UpgradeCode", P.UpgradeCode);
			T.Property("ProductLanguage", Lcid);
			T.Property("ARPURLINFOABOUT", P.arPublisher);
			T.Property("ARPCONTACT", P.arContact);
			T.Property("ARPHELPLINK", P.arHelp);
			T.Property("ARPURLUPDATEINFO", P.arUpdates);
			T.Property("ARPCOMMENTS", P.arComments);
			T.Property("EXEFILENAME", mUtils.Unit.ExtractFileNameOnly(MsiFile) + ".exe");
			T.Add("Media", "1", Files.ToString(), "", "", "", "");
			foreach (string S in ExecuteSequence) T.Add("InstallExecuteSequence", S.Split(' ')[0], "", S.Split(' ')[1]);
			foreach (string S in UISequence) T.Add("InstallUISequence", S.Split(' ')[0], "", S.Split(' ')[1]);
			foreach (string[] E in ErrorTexts) T.Add("Error", E);
			foreach (string[] A in ActionTexts) T.Add("ActionText", A);
			T.Write(MsiFile, P, Lcid);
		}

		static bool Report(mbuildthread.TBuildThread Thread, string Status)
		{
			return Thread == null || Thread.DisplayUpdateEx(Status);
		}

		/// <summary>"English" is 1033; another language is the one whose English name it is, else 1033.</summary>
		static string LanguageId(string Language)
		{
			foreach (CultureInfo C in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
				if (C.Name != "" && string.Compare(C.EnglishName, Language, StringComparison.OrdinalIgnoreCase) == 0)
					return CultureInfo.CreateSpecificCulture(C.Name).LCID.ToString();
			return "1033";
		}

		/// <summary>A script value as an installer formatted value: $NAME$ becomes [property] (see FolderProperties).</summary>
		static string Fmt(string Value)
		{
			return Regex.Replace(Value, @"\$(\w+)\$(\\?)", m => FolderProperties.ContainsKey(m.Groups[1].Value.ToUpperInvariant())
				? "[" + FolderProperties[m.Groups[1].Value.ToUpperInvariant()] + "]" : "[" + m.Groups[1].Value + "]" + m.Groups[2].Value);
		}

		/// <summary>The rows of the database being compiled, its directories and components.</summary>
		class TMsiTables
		{
			public string Seed;
			Dictionary<string, List<string>> Rows = new Dictionary<string, List<string>>();
			Dictionary<string, string> Dirs = new Dictionary<string, string>();
			int Components, Shorts;

			public void Add(string Table, params string[] Values)
			{
				if (!Rows.ContainsKey(Table)) Rows[Table] = new List<string>();
				Rows[Table].Add(string.Join("\t", Array.ConvertAll(Values, v => Regex.Replace(v ?? "", "[\t\r\n]", " "))));
			}

			public void Property(string Name, string Value)
			{
				if (!string.IsNullOrEmpty(Value)) Add("Property", Name, Value);
			}

			/// <summary>
			/// The directory of a script path (see FolderProperties). With a Source ("OFFLINE" or a block
			/// name) the directory also tells where its files lie, relative to the database: Source, the root's
			/// property, then the rest of the path (returned in SrcPath, with a trailing backslash).
			/// </summary>
			public string Dir(string Source, string ScriptPath, out string SrcPath)
			{
				string Root = "TARGETDIR", Rest = ScriptPath.Trim();
				int e = Rest.StartsWith("$") ? Rest.IndexOf('$', 1) : -1;
				if (e > 0)
				{
					string Var = Rest.Substring(1, e - 1).ToUpperInvariant();
					Root = FolderProperties.ContainsKey(Var) ? FolderProperties[Var] : Var;
					Rest = Rest.Substring(e + 1);
				}
				else if (Rest.Length > 1 && (Rest[1] == ':' || Rest.StartsWith("\\\\")))
				{
					if (!Dirs.TryGetValue("?" + Rest.ToUpperInvariant(), out Root))
					{
						Root = Dirs["?" + Rest.ToUpperInvariant()] = "FixedDir" + Dirs.Count;
						Property(Root, mUtils.Unit.AssertDir(Rest));
					}
					Rest = "";
				}
				if (!Dirs.ContainsKey(Root))
				{
					Dirs[Root] = Root;
					Add("Directory", Root, Root == "TARGETDIR" ? "" : "TARGETDIR", Root == "TARGETDIR" ? "SourceDir" : ".");
				}
				string Key = Root;
				SrcPath = "";
				if (Source != null)
				{
					Key = Child(Child(Key, Source, true), Root, true);
					SrcPath = Source + "\\" + Root + "\\";
				}
				foreach (string Part in Rest.Split('\\', '/'))
					if (Part != "" && Part != ".")
					{
						Key = Child(Key, Part, false);
						SrcPath += Part + "\\";
					}
				return Key;
			}

			/// <summary>A sub-directory; SourceOnly names a source folder only (target stays the parent's).</summary>
			string Child(string Parent, string Name, bool SourceOnly)
			{
				string Id = Parent + (SourceOnly ? ":" : "\\") + Name.ToUpperInvariant(), Key;
				if (!Dirs.TryGetValue(Id, out Key))
				{
					Key = Dirs[Id] = "Dir" + Dirs.Count;
					Add("Directory", Key, Parent, (SourceOnly ? ".:" : "") + ShortLong(Name));
				}
				return Key;
			}

			/// <summary>A new component and its feature; its id is a GUID made from the product and Id.</summary>
			public string Component(string Id, string Dir, int Attributes, string KeyPath, string Feature)
			{
				string Key = "Component" + (++Components);
				byte[] Hash = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Seed + Id.ToUpperInvariant()));
				Add("Component", Key, new Guid(Hash).ToString("B").ToUpperInvariant(), Dir, Attributes.ToString(), "", KeyPath);
				Add("FeatureComponents", Feature, Key);
				return Key;
			}

			/// <summary>A file or folder name as the installer takes it: "SHORT~1.TXT|Long name.txt" unless it is 8.3 already.</summary>
			public string ShortLong(string Name)
			{
				if (Regex.IsMatch(Name, @"^[^\s.+,;=\[\]]{1,8}(\.[^\s.+,;=\[\]]{1,3})?$")) return Name;
				string N = (++Shorts).ToString();
				int Dot = Name.LastIndexOf('.');
				string Base = Regex.Replace(Dot > 0 ? Name.Substring(0, Dot) : Name, "[^A-Za-z0-9]", "").ToUpperInvariant();
				string Ext = Dot > 0 ? Regex.Replace(Name.Substring(Dot + 1), "[^A-Za-z0-9]", "").ToUpperInvariant() : "";
				Base = Base.Substring(0, Math.Min(Base.Length, Math.Max(0, 7 - N.Length))) + "~" + N;
				return Base + (Ext == "" ? "" : "." + Ext.Substring(0, Math.Min(3, Ext.Length))) + "|" + Name;
			}

			/// <summary>Creates the database from table files (one .idt per table), sets its summary information, commits.</summary>
			public void Write(string MsiFile, qualara.TProjectStruct P, string Lcid)
			{
				int Db, Si = 0;
				string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(Folder);
				bool Ok = Msi.Unit.MsiOpenDatabase(MsiFile, Msi.Unit.MSIDBOPEN_CREATE, out Db) == Msi.Unit.ERROR_SUCCESS;
				foreach (string[] Table in MsiTables)
				{
					StringBuilder Text = new StringBuilder();
					Text.Append(Table[1].Replace(' ', '\t') + "\r\n" + Table[2].Replace(' ', '\t') + "\r\n" + Table[0] + "\t" + Table[3].Replace(' ', '\t') + "\r\n");
					if (Rows.ContainsKey(Table[0])) foreach (string Row in Rows[Table[0]]) Text.Append(Row + "\r\n");
					File.WriteAllText(Path.Combine(Folder, Table[0] + ".idt"), Text.ToString());
					Ok = Ok && Msi.Unit.MsiDatabaseImport(Db, Folder, Table[0] + ".idt") == Msi.Unit.ERROR_SUCCESS;
				}
				Ok = Ok && Msi.Unit.MsiGetSummaryInformation(Db, null, 10, out Si) == Msi.Unit.ERROR_SUCCESS;
				if (Ok)
				{
					System.Runtime.InteropServices.ComTypes.FILETIME Time = default(System.Runtime.InteropServices.ComTypes.FILETIME);
					string[] Texts = { P.Title, P.Subject, P.Author, P.Comments, P.Revision, "Intel;" + Lcid };
					uint[] Ids = { Msi.Unit.PID_TITLE, Msi.Unit.PID_SUBJECT, Msi.Unit.PID_AUTHOR, Msi.Unit.PID_COMMENTS, Msi.Unit.PID_REVNUMBER, Msi.Unit.PID_TEMPLATE };
					for (int i = 0; i < Ids.Length; i++)
						if (!string.IsNullOrEmpty(Texts[i])) Msi.Unit.MsiSummaryInfoSetProperty(Si, Ids[i], Msi.Unit.VT_LPSTR, 0, ref Time, Texts[i]);
					// 200: the installer version the package needs; word count 0: long names, files not compressed.
					Msi.Unit.MsiSummaryInfoSetProperty(Si, Msi.Unit.PID_PAGECOUNT, Msi.Unit.VT_I4, 200, ref Time, null);
					Msi.Unit.MsiSummaryInfoSetProperty(Si, Msi.Unit.PID_WORDCOUNT, Msi.Unit.VT_I4, 0, ref Time, null);
					Ok = Msi.Unit.MsiSummaryInfoPersist(Si) == Msi.Unit.ERROR_SUCCESS && Msi.Unit.MsiDatabaseCommit(Db) == Msi.Unit.ERROR_SUCCESS;
					Msi.Unit.MsiCloseHandle(Si);
				}
				Msi.Unit.MsiCloseHandle(Db);
				Directory.Delete(Folder, true);
				if (!Ok) throw new Exception("Unable to write Windows Installer database " + MsiFile);
			}
		}
	}
}
