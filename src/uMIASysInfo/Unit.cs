namespace uMIASysInfo
{
	/// <summary>
	/// System information for the setup run-time.
	/// </summary>
	public static class Unit
	{
		/// <summary>
		/// The folder behind a shell folder code (CSIDL) on this machine, in Path; false when this
		/// machine has no such folder.
		/// </summary>
		public static bool GetSpecialFolder(int CSIDL, ref string Path)
		{
			System.Environment.SpecialFolder folder;
			switch (CSIDL)
			{
				case 0: folder = System.Environment.SpecialFolder.Desktop; break;
				case 2: folder = System.Environment.SpecialFolder.Programs; break;
				case 5: folder = System.Environment.SpecialFolder.Personal; break;
				case 7: folder = System.Environment.SpecialFolder.Startup; break;
				case 11: folder = System.Environment.SpecialFolder.StartMenu; break;
				case 16: folder = System.Environment.SpecialFolder.DesktopDirectory; break;
				case 26: folder = System.Environment.SpecialFolder.ApplicationData; break;
				case 28: folder = System.Environment.SpecialFolder.LocalApplicationData; break;
				case 35: folder = System.Environment.SpecialFolder.CommonApplicationData; break;
				case 36: folder = System.Environment.SpecialFolder.Windows; break;
				case 37: folder = System.Environment.SpecialFolder.System; break;
				case 38: folder = System.Environment.SpecialFolder.ProgramFiles; break;
				case 43: folder = System.Environment.SpecialFolder.CommonProgramFiles; break;
				default: return false;
			}
			string found = System.Environment.GetFolderPath(folder);
			if (found.Length == 0) return false;
			Path = found;
			return true;
		}
	}
}
