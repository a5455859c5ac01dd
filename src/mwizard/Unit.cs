namespace mwizard
{
	using Borland.Vcl.ComCtrls;

	/// <summary>
	/// The Project Wizard's unit: the wizard form and what its pages collect until it closes.
	/// slFiles holds rows of three (feature index, folder node index, file or folder mask),
	/// slShortcuts rows of six (target, start menu, desktop, file type flags, extension, caption)
	/// and slReg rows of six (feature index, hive index, key path, value name, data, word flag).
	/// </summary>
	public static class Unit
	{
		public static TWizard Wizard;
		public static Borland.Vcl.Classes.TStringList slFiles;
		public static Borland.Vcl.Classes.TStringList slShortcuts;
		public static Borland.Vcl.Classes.TStringList slReg;
		public static bool AlreadyIn;
		public static bool SafeToClose;
		public static string EditCache = "";

		static Unit()
		{
			slFiles = new Borland.Vcl.Classes.TStringList();
			slShortcuts = new Borland.Vcl.Classes.TStringList();
			slReg = new Borland.Vcl.Classes.TStringList();
		}

		/// <summary>
		/// Adds a file to a list view, captioned with its path, with the file's icon.
		/// </summary>
		public static TListItem AddListItem(string File, TListView List)
		{
			Borland.Vcl.ShellAPI._SHFILEINFO info;
			TListItem Result = List.Items.Add();
			Result.Caption = File;
			Borland.Vcl.ShellAPI.Unit.SHGetFileInfo(File, 0, out info, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(Borland.Vcl.ShellAPI._SHFILEINFO)), 16385);
			Result.ImageIndex = info.iIcon;
			return Result;
		}

		/// <summary>
		/// Lists every node of the features tree, the root included, in the combo box, so an item's
		/// index is the node's absolute index. Deeper features are indented.
		/// </summary>
		public static void MigrateFeatures(TTreeView Src, TComboBoxEx Dst)
		{
			Dst.Items.Clear();
			for (int i = 1; i <= Src.Items.Count; i++)
				Dst.Items.Add(new string(' ', 2 * Src.Items[i - 1].Level) + Src.Items[i - 1].Text);
		}
	}
}
