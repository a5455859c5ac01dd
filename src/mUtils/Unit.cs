namespace mUtils
{
	using System;
	using System.IO;

	/// <summary>
	/// Paths, GUIDs, file searches and process launches shared by the whole program.
	/// </summary>
	public static class Unit
	{
		/// <summary>
		/// The program's folder, with a trailing separator, so data paths are EXEDIR + "dialogs\\".
		/// </summary>
		public static string EXEDIR = AssertDir(Path.GetDirectoryName(typeof(Unit).Assembly.Location));

		/// <summary>
		/// The open project's folder, with a trailing separator. It is the program's folder until a
		/// project is opened or saved.
		/// </summary>
		public static string PROJDIR = EXEDIR;

		static bool EndsWithSeparator(string s)
		{
			return s.EndsWith("\\") || s.EndsWith("/");
		}

		/// <summary>
		/// The folder with a trailing backslash added when it has none ("C:\Out" gives "C:\Out\").
		/// </summary>
		public static string AssertDir(string Dir)
		{
			Dir = Dir ?? "";
			return EndsWithSeparator(Dir) ? Dir : Dir + "\\";
		}

		/// <summary>
		/// The folder without its trailing separator ("C:\Out\" gives "C:\Out").
		/// </summary>
		public static string DeAssertDir(string Dir)
		{
			Dir = Dir ?? "";
			return EndsWithSeparator(Dir) ? Dir.Substring(0, Dir.Length - 1) : Dir;
		}

		/// <summary>
		/// The file name without its folder and last extension ("C:\A\Setup.mpr" gives "Setup").
		/// </summary>
		public static string ExtractFileNameOnly(string FileName)
		{
			string name = Borland.Vcl.SysUtils.Unit.ExtractFileName(FileName);
			int dot = name.LastIndexOf('.');
			return dot < 0 ? name : name.Substring(0, dot);
		}

		/// <summary>
		/// A new GUID in registry form, used as the reference of a script line.
		/// </summary>
		public static string CreateGUID()
		{
			return Guid.NewGuid().ToString("B");
		}

		/// <summary>
		/// A new upper-case GUID in registry form, as product codes are written.
		/// </summary>
		public static string CreateGUIDUp()
		{
			return Guid.NewGuid().ToString("B").ToUpperInvariant();
		}

		public static string BoolToStr(bool Value)
		{
			return Value ? "TRUE" : "FALSE";
		}

		/// <summary>
		/// The full paths of the files matching Mask (a folder and a name pattern such as
		/// "C:\A\*.*"), with those of the sub-folders when Recurse is set, and the matching folders
		/// themselves when Folders is set. The caller frees the list.
		/// </summary>
		public static Borland.Vcl.Classes.TStringList FindAllFilesEx(string Mask, bool Recurse, bool Folders)
		{
			Borland.Vcl.Classes.TStringList Result = new Borland.Vcl.Classes.TStringList();
			string dir = Borland.Vcl.SysUtils.Unit.ExtractFilePath(Mask);
			string pattern = Borland.Vcl.SysUtils.Unit.ExtractFileName(Mask);
			if (pattern == "*.*") pattern = "*";
			if (!Directory.Exists(dir)) return Result;
			foreach (string f in Directory.GetFiles(dir, pattern))
				Result.Add(dir + Borland.Vcl.SysUtils.Unit.ExtractFileName(f));
			if (Folders)
				foreach (string d in Directory.GetDirectories(dir, pattern))
					Result.Add(dir + Borland.Vcl.SysUtils.Unit.ExtractFileName(d));
			if (Recurse)
				foreach (string d in Directory.GetDirectories(dir))
					Result.AddStrings(FindAllFilesEx(AssertDir(dir + Borland.Vcl.SysUtils.Unit.ExtractFileName(d)) + Borland.Vcl.SysUtils.Unit.ExtractFileName(Mask), true, Folders));
			return Result;
		}

		/// <summary>
		/// Deletes the files of a folder and, with SubFolders, its sub-folders and their files. The
		/// folder itself stays.
		/// </summary>
		public static void WipeFolder(string Folder, bool SubFolders)
		{
			string dir = AssertDir(Folder);
			if (!Directory.Exists(dir)) return;
			foreach (string f in Directory.GetFiles(dir))
			{
				try { File.SetAttributes(f, FileAttributes.Normal); File.Delete(f); } catch (IOException) { } catch (UnauthorizedAccessException) { }
			}
			if (SubFolders)
				foreach (string d in Directory.GetDirectories(dir))
				{
					try { Directory.Delete(d, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
				}
		}

		/// <summary>
		/// Starts a program with its command line, its window shown or not, and waits for it when
		/// Wait is set. The result is the program's exit code, 0 when it was not waited for, and -1
		/// when it could not be started.
		/// </summary>
		public static int LaunchAppAndWait(string Cmd, string Params, bool Show, bool Wait)
		{
			string file = Cmd ?? "";
			if (!File.Exists(file)) file = file.Replace('\\', '/');
			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(file, Params ?? "");
			info.UseShellExecute = false;
			info.CreateNoWindow = !Show;
			try
			{
				using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(info))
				{
					if (!Wait) return 0;
					p.WaitForExit();
					return p.ExitCode;
				}
			}
			catch (System.ComponentModel.Win32Exception)
			{
				return -1;
			}
		}
	}
}
