namespace mscriptexec
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Microsoft.Win32;

	public static partial class Unit
	{
		/// <summary>
		/// The Windows Installer actions the script has reached since the last Apply Changes, each
		/// with its fields as they read when its line ran; Apply Changes carries them out.
		/// </summary>
		static readonly List<KeyValuePair<string, string[]>> Pending = new List<KeyValuePair<string, string[]>>();

		/// <summary>The Windows Installer action kinds: their record list and number of fields.</summary>
		static readonly Dictionary<string, int[]> InstallerActions = new Dictionary<string, int[]>
		{
			{ "Create Folder", new[] { lCreateFolder, 1 } }, { "Install Files", new[] { lInstallFiles, 12 } }, { "Create Shortcut", new[] { lShort, 9 } },
			{ "Write Registry", new[] { lWriteReg, 7 } }, { "Edit INI File", new[] { lEditIni, 6 } }, { "Delete Files", new[] { lDeleteFiles, 4 } }
		};

		/// <summary>
		/// Where an installed product keeps the list of what its installation made, one entry a
		/// line: FILE|path, FOLDER|path, KEY|root|key, REGISTRY|root|key|name, INI|file|section|key,
		/// and DELETE|folder|files for files to delete when it is uninstalled.
		/// </summary>
		static string ProductKey()
		{
			return "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + qualara.Unit.ProjectStruct.Code;
		}

		static string[] InstallRecord()
		{
			using (RegistryKey K = Registry.CurrentUser.OpenSubKey(ProductKey()))
				return K == null ? null : K.GetValue("InstallRecord") as string[];
		}

		/// <summary>The registry root of a Read/Write Registry step: HKCR, HKCU, HKLM, HKU, HKCC.</summary>
		static RegistryKey RootKey(int Index)
		{
			RegistryKey[] Roots = { Registry.ClassesRoot, Registry.CurrentUser, Registry.LocalMachine, Registry.Users, Registry.CurrentConfig };
			return Roots[Index];
		}

		static void Note(List<string> Made, string Entry)
		{
			if (!Made.Contains(Entry)) Made.Add(Entry);
		}

		/// <summary>Creates a folder and the missing folders above it, noting each one made.</summary>
		static void MakeFolder(string Folder, List<string> Made)
		{
			Folder = mUtils.Unit.DeAssertDir(Folder);
			if (Folder.Length == 0 || Directory.Exists(Folder)) return;
			MakeFolder(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Folder), Made);
			Directory.CreateDirectory(Folder);
			Note(Made, "FOLDER|" + Folder);
		}

		/// <summary>Creates a registry key and the missing keys above it, noting each one made.</summary>
		static void MakeKey(int Root, string Key, List<string> Made)
		{
			Key = Key.Trim('\\');
			using (RegistryKey K = RootKey(Root).OpenSubKey(Key))
				if (K != null) return;
			if (Key.LastIndexOf('\\') > 0) MakeKey(Root, Key.Substring(0, Key.LastIndexOf('\\')), Made);
			RootKey(Root).CreateSubKey(Key).Close();
			Note(Made, "KEY|" + Root + "|" + Key);
		}

		static void RemoveFile(string FileName)
		{
			if (!File.Exists(FileName)) return;
			File.SetAttributes(FileName, FileAttributes.Normal);
			File.Delete(FileName);
		}

		static void DeleteMatching(string Folder, string Files)
		{
			Borland.Vcl.Classes.TStringList Found = mUtils.Unit.FindAllFilesEx(mUtils.Unit.AssertDir(Folder) + Files, false, false);
			for (int i = 0; i < Found.Count; i++) RemoveFile(Found.get_Strings(i));
		}

		/// <summary>The value of Key in Section of an INI file; "" when there is none.</summary>
		static string IniRead(string FileName, string Section, string Key)
		{
			bool InSection = false;
			if (!File.Exists(FileName)) return "";
			foreach (string S in File.ReadAllLines(FileName))
			{
				string T = S.Trim();
				if (T.StartsWith("[") && T.EndsWith("]")) InSection = String.Equals(T.Substring(1, T.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
				else if (InSection && T.IndexOf('=') > 0 && String.Equals(T.Substring(0, T.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
					return T.Substring(T.IndexOf('=') + 1).Trim();
			}
			return "";
		}

		/// <summary>
		/// Sets Key in Section of an INI file to Value, creating the section and file as needed. A
		/// null Value deletes the key, a null Key the whole section.
		/// </summary>
		static void IniWrite(string FileName, string Section, string Key, string Value)
		{
			List<string> Lines = File.Exists(FileName) ? new List<string>(File.ReadAllLines(FileName)) : new List<string>();
			int Start = -1, End = Lines.Count, At = -1;
			for (int i = 0; i < Lines.Count; i++)
			{
				string T = Lines[i].Trim();
				if (!(T.StartsWith("[") && T.EndsWith("]"))) continue;
				if (Start != -1)
				{
					End = i;
					break;
				}
				if (String.Equals(T.Substring(1, T.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase)) Start = i;
			}
			if (Key == null)
			{
				if (Start != -1) Lines.RemoveRange(Start, End - Start);
			}
			else
			{
				for (int i = Start + 1; Start != -1 && i < End && At == -1; i++)
					if (Lines[i].IndexOf('=') > 0 && String.Equals(Lines[i].Substring(0, Lines[i].IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase)) At = i;
				if (Value == null)
				{
					if (At != -1) Lines.RemoveAt(At);
				}
				else if (At != -1) Lines[At] = Key + "=" + Value;
				else if (Start != -1)
				{
					// After the section's last entry, before the blank lines that end it.
					while (End > Start + 1 && Lines[End - 1].Trim().Length == 0) End--;
					Lines.Insert(End, Key + "=" + Value);
				}
				else
				{
					Lines.Add("[" + Section + "]");
					Lines.Add(Key + "=" + Value);
				}
			}
			File.WriteAllLines(FileName, Lines.ToArray());
		}

		/// <summary>
		/// Carries out one Windows Installer action of an installation, noting what it makes in Made.
		/// </summary>
		static void Install(string Kind, string[] F, List<string> Made)
		{
			switch (Kind)
			{
				case "Create Folder":
					MakeFolder(F[0], Made);
					break;
				case "Install Files":
					// Source is a folder, a file, or a folder and a mask such as C:\App\*.dll; the
					// files keep their place below the source folder.
					string Mask = Directory.Exists(F[0]) ? mUtils.Unit.AssertDir(F[0]) + "*.*" : F[0];
					string Source = Borland.Vcl.SysUtils.Unit.ExtractFilePath(Mask);
					Borland.Vcl.Classes.TStringList Files = mUtils.Unit.FindAllFilesEx(Mask, StrToBool(F[1]), false);
					for (int i = 0; i < Files.Count; i++)
					{
						string Target = mUtils.Unit.AssertDir(F[2]) + Files.get_Strings(i).Substring(Source.Length);
						MakeFolder(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Target), Made);
						// The last flag is Never Overwrite.
						if (File.Exists(Target) && StrToBool(F[11])) continue;
						if (File.Exists(Target)) File.SetAttributes(Target, FileAttributes.Normal);
						File.Copy(Files.get_Strings(i), Target, true);
						FileAttributes Attributes = (StrToBool(F[3]) ? FileAttributes.ReadOnly : 0) | (StrToBool(F[4]) ? FileAttributes.Hidden : 0) | (StrToBool(F[5]) ? FileAttributes.System : 0);
						if (Attributes != 0) File.SetAttributes(Target, Attributes);
						// Permanent files stay when the product is uninstalled.
						if (!StrToBool(F[10])) Note(Made, "FILE|" + Target);
					}
					break;
				case "Create Shortcut":
					// A shortcut is a desktop entry file, <location>/<name>.desktop, the form desktops
					// on this machine read; it has no window size or icon index.
					MakeFolder(F[2], Made);
					string Link = mUtils.Unit.AssertDir(F[2]) + F[1] + ".desktop";
					File.WriteAllText(Link, "[Desktop Entry]\nType=Application\nName=" + F[1] + "\nComment=" + F[3] + "\nExec=" + ("\"" + F[0].Replace('\\', '/') + "\" " + F[4]).Trim() + "\nPath=" + F[5].Replace('\\', '/') + "\nIcon=" + F[6].Replace('\\', '/') + "\n");
					Note(Made, "FILE|" + Link);
					break;
				case "Write Registry":
					// Operations: 0 write the value, 1 delete the value, 2 delete the key.
					int Root = int.Parse(F[1]);
					if (F[0] == "0")
					{
						MakeKey(Root, F[2], Made);
						using (RegistryKey K = RootKey(Root).OpenSubKey(F[2].Trim('\\'), true))
							if (StrToBool(F[6])) K.SetValue(F[3], int.Parse(F[4]), RegistryValueKind.DWord);
							else K.SetValue(F[3], F[4]);
						Note(Made, "REGISTRY|" + Root + "|" + F[2].Trim('\\') + "|" + F[3]);
					}
					else if (F[0] == "1")
					{
						using (RegistryKey K = RootKey(Root).OpenSubKey(F[2].Trim('\\'), true))
							if (K != null) K.DeleteValue(F[3], false);
					}
					else RootKey(Root).DeleteSubKeyTree(F[2].Trim('\\'), false);
					break;
				case "Edit INI File":
					// Actions: 0 write the value, 1 delete the key, 2 delete the section.
					string Ini = mUtils.Unit.AssertDir(F[0]) + F[1];
					if (F[2] == "0")
					{
						MakeFolder(F[0], Made);
						if (!File.Exists(Ini)) Note(Made, "FILE|" + Ini);
						IniWrite(Ini, F[3], F[4], F[5]);
						Note(Made, "INI|" + Ini + "|" + F[3] + "|" + F[4]);
					}
					else IniWrite(Ini, F[3], F[2] == "1" ? F[4] : null, null);
					break;
				case "Delete Files":
					if (StrToBool(F[2])) DeleteMatching(F[0], F[1]);
					if (StrToBool(F[3])) Note(Made, "DELETE|" + F[0] + "|" + F[1]);
					break;
			}
		}

		/// <summary>
		/// Undoes what an installation made, latest first, so files go before their folders. Folders
		/// and registry keys go only once they are empty.
		/// </summary>
		static void Uninstall(List<string> Made)
		{
			for (int i = Made.Count - 1; i >= 0; i--)
			{
				string[] P = Made[i].Split('|');
				switch (P[0])
				{
					case "FILE":
						RemoveFile(P[1]);
						break;
					case "FOLDER":
						if (Directory.Exists(P[1]) && Directory.GetFileSystemEntries(P[1]).Length == 0) Directory.Delete(P[1]);
						break;
					case "KEY":
						bool Empty;
						using (RegistryKey K = RootKey(int.Parse(P[1])).OpenSubKey(P[2]))
							Empty = K != null && K.ValueCount == 0 && K.SubKeyCount == 0;
						if (Empty) RootKey(int.Parse(P[1])).DeleteSubKey(P[2], false);
						break;
					case "REGISTRY":
						using (RegistryKey K = RootKey(int.Parse(P[1])).OpenSubKey(P[2], true))
							if (K != null) K.DeleteValue(P[3], false);
						break;
					case "INI":
						if (File.Exists(P[1])) IniWrite(P[1], P[2], P[3], null);
						break;
					case "DELETE":
						DeleteMatching(P[1], P[2]);
						break;
				}
			}
		}

		/// <summary>
		/// Apply Changes: installs the product (carries out the Windows Installer actions reached so
		/// far and records what they made) or uninstalls it (undoes that record and deletes the files
		/// marked for deletion on uninstall). Gives COMPLETE, or ERROR with the reason in LASTERROR.
		/// </summary>
		static string ApplyChanges(bool Installing)
		{
			try
			{
				List<string> Made = new List<string>(InstallRecord() ?? new string[0]);
				if (Installing)
				{
					foreach (KeyValuePair<string, string[]> A in Pending) Install(A.Key, A.Value, Made);
					using (RegistryKey K = Registry.CurrentUser.CreateSubKey(ProductKey()))
					{
						K.SetValue("DisplayName", qualara.Unit.ProjectStruct.Name);
						K.SetValue("Publisher", qualara.Unit.ProjectStruct.arPublisher);
						K.SetValue("DisplayVersion", qualara.Unit.ProjectStruct.Version);
						K.SetValue("InstallRecord", Made.ToArray(), RegistryValueKind.MultiString);
					}
				}
				else
				{
					foreach (KeyValuePair<string, string[]> A in Pending)
						if (A.Key == "Delete Files" && StrToBool(A.Value[3])) DeleteMatching(A.Value[0], A.Value[1]);
					Uninstall(Made);
					Registry.CurrentUser.DeleteSubKeyTree(ProductKey(), false);
				}
				return "COMPLETE";
			}
			catch (Exception E)
			{
				SetVar("LASTERROR", E.Message);
				return "ERROR";
			}
			finally
			{
				Pending.Clear();
			}
		}
	}
}
