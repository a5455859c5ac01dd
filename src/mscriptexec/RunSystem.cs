namespace mscriptexec
{
	using System;
	using System.IO;
	using SF = System.Environment.SpecialFolder;

	public static partial class Unit
	{
		// The folders Get Folder Location offers, by the index its dialog stores: the user's own
		// folder, the one for all users, and where this machine has neither, a folder of that name
		// under the user's home folder (for example ~/Start Menu/Programs).
		static readonly SF[] UserFolders = { SF.ApplicationData, SF.LocalApplicationData, SF.MyDocuments, SF.MyMusic, SF.MyPictures, SF.Favorites, SF.Fonts, SF.History, SF.Cookies, SF.InternetCache, SF.Recent, SF.SendTo, SF.Templates, SF.StartMenu, SF.Programs, SF.Startup, SF.AdminTools, SF.DesktopDirectory, SF.NetworkShortcuts, SF.PrinterShortcuts, SF.ProgramFiles, SF.CommonProgramFiles, SF.UserProfile, SF.System, SF.CommonApplicationData, SF.Windows };
		static readonly SF[] CommonFolders = { SF.CommonApplicationData, SF.LocalApplicationData, SF.CommonDocuments, SF.CommonMusic, SF.CommonPictures, SF.Favorites, SF.Fonts, SF.History, SF.Cookies, SF.InternetCache, SF.Recent, SF.SendTo, SF.CommonTemplates, SF.CommonStartMenu, SF.CommonPrograms, SF.CommonStartup, SF.CommonAdminTools, SF.CommonDesktopDirectory, SF.NetworkShortcuts, SF.PrinterShortcuts, SF.ProgramFiles, SF.CommonProgramFiles, SF.UserProfile, SF.System, SF.CommonApplicationData, SF.Windows };
		static readonly string[] HomeFolders = { "Application Data", "Local Settings/Application Data", "My Documents", "My Music", "My Pictures", "Favorites", "Fonts", "History", "Cookies", "Temporary Internet Files", "Recent", "SendTo", "Templates", "Start Menu", "Start Menu/Programs", "Start Menu/Programs/Startup", "Start Menu/Programs/Administrative Tools", "Desktop", "NetHood", "PrintHood", "Program Files", "Program Files/Common Files", "", "Windows/System32", "All Users/Application Data", "Windows" };

		/// <summary>
		/// The folder Get Folder Location item Index stands for on this machine, without a trailing
		/// separator; AllUsers asks for the folder shared by all users where there is one.
		/// </summary>
		static string FolderLocation(int Index, bool AllUsers)
		{
			// Item 22 is the temporary folder.
			if (Index == 22) return mUtils.Unit.DeAssertDir(Path.GetTempPath());
			string Result = AllUsers ? Environment.GetFolderPath(CommonFolders[Index]) : "";
			if (String.IsNullOrEmpty(Result)) Result = Environment.GetFolderPath(UserFolders[Index]);
			if (String.IsNullOrEmpty(Result)) Result = Path.Combine(Environment.GetFolderPath(SF.UserProfile), HomeFolders[Index]);
			return Result;
		}

		static int PhysicalMemoryMB()
		{
			// The kernel's MemTotal line, in kB.
			foreach (string S in File.ReadAllLines("/proc/meminfo"))
				if (S.StartsWith("MemTotal:")) return (int)(long.Parse(S.Substring(9).Trim().Split(' ')[0]) / 1024);
			return 0;
		}

		/// <summary>
		/// Windows versions from the Windows NT 3.51 item on: the platform they belong to (NT or the
		/// Windows 95 line) and their version. A Windows NT machine counts as newer than the whole
		/// Windows 95 line from Windows 2000 on.
		/// </summary>
		static readonly bool[] NTVersions = { true, true, false, false, false, false, true, true, true, true };
		static readonly Version[] WindowsVersions = { new Version(3, 51), new Version(3, 0), new Version(4, 0), new Version(4, 10), new Version(4, 10, 2222), new Version(4, 90), new Version(4, 0), new Version(5, 0), new Version(5, 1), new Version(5, 2) };

		static bool WindowsAtLeast(int Item)
		{
			OperatingSystem OS = Environment.OSVersion;
			if (OS.Platform == PlatformID.Win32NT)
				return NTVersions[Item] ? OS.Version >= WindowsVersions[Item] : OS.Version.Major >= 5;
			if (OS.Platform == PlatformID.Win32Windows)
				return !NTVersions[Item] && OS.Version >= WindowsVersions[Item];
			return false;
		}

		/// <summary>
		/// The value of Get System Settings item Index on this machine: sizes and counts as decimal
		/// text, yes/no items as TRUE or FALSE.
		/// </summary>
		static string SystemSetting(int Index)
		{
			int[] MemoryMB = { 16, 32, 64, 128, 256, 512, 1024 };
			int[,] Screens = { { 640, 480 }, { 800, 600 }, { 1024, 768 }, { 1152, 864 }, { 1280, 1024 } };
			System.Drawing.Rectangle Screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
			if (Index == 0) return PhysicalMemoryMB().ToString();
			if (Index <= 7) return BoolToStr(PhysicalMemoryMB() >= MemoryMB[Index - 1]);
			if (Index <= 12) return BoolToStr(Screen.Width >= Screens[Index - 8, 0] && Screen.Height >= Screens[Index - 8, 1]);
			switch (Index)
			{
				case 13: return Screen.Width.ToString();
				case 14: return Screen.Height.ToString();
				case 15: return System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel.ToString();
				case 16: return Environment.OSVersion.VersionString;
				case 27: return Environment.ProcessorCount.ToString();
				case 28: return System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString();
				case 29: return Environment.MachineName;
				case 30: return Environment.UserName;
				case 31: return BoolToStr(new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent()).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator));
				case 32: return System.Globalization.CultureInfo.CurrentCulture.LCID.ToString();
				case 33: return (new DriveInfo(Path.GetPathRoot(Environment.SystemDirectory.Length > 0 ? Environment.SystemDirectory : "/")).AvailableFreeSpace / (1024 * 1024)).ToString();
				case 34: return FolderLocation(25, false);
				case 35: return FolderLocation(23, false);
				case 36: return FolderLocation(22, false);
			}
			if (Index <= 26) return BoolToStr(WindowsAtLeast(Index - 17));
			// Items 37 to 52 ask for Internet Explorer versions; this machine has none.
			return BoolToStr(false);
		}
	}
}
