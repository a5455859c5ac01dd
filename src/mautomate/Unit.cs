namespace mautomate
{
	using System;
	using Borland.Vcl.Classes;

	/// <summary>
	/// The data a build works from, handed over by the main window (the th* globals), and the
	/// script generator the Project Wizard writes its scripts with.
	/// </summary>
	public static class Unit
	{
		public static string thCurrentProjectName = "";
		public static qualara.TProjectStruct thProjectStruct;
		public static TStringList thScriptTypes, thScriptReferences, thScriptComments, thScriptFetches, thProhibitedScriptFetches, thDialogFiles, thSupportFiles;
		public static TList thGlobalLists;
		/// <summary>All record lists joined, in GlobalLists order; alive while a build runs.</summary>
		public static TStringList thGlobal;
		/// <summary>The release folder a build writes into, with a trailing separator.</summary>
		public static string thBuildToFolder = "";

		static TStringList gTypes, gReferences, gComments, gFetches;
		static TStringList[] gLists;

		/// <summary>
		/// Starts a new, empty generated script.
		/// </summary>
		public static void InitializeScript()
		{
			gTypes = new TStringList();
			gReferences = new TStringList();
			gComments = new TStringList();
			gFetches = new TStringList();
			gLists = new TStringList[qualara.Unit.GlobalLists.Count];
			for (int i = 0; i < gLists.Length; i++) gLists[i] = new TStringList();
		}

		/// <summary>
		/// Appends one script line of Kind. Params holds the line's fields as double-quoted values
		/// separated by commas, in the field order of that kind ("" for kinds without fields); the
		/// record goes into the list of that kind, or into the plug-in list for plug-in actions.
		/// </summary>
		public static void EmitAddCommand(string Kind, string Params)
		{
			string reference = mUtils.Unit.CreateGUID();
			gTypes.Add(Kind);
			gReferences.Add(reference);
			gComments.Add("");
			gFetches.Add("");
			TStringList Fields = new TStringList();
			Fields.CommaText = Params;
			if (Fields.Count == 0) return;
			TStringList List = null;
			int Count = -1;
			qualara.Unit.ui.GetFunctionOffsets(Kind, ref List, ref Count);
			if (List == null) List = qualara.Unit.PlugIn;
			TStringList Target = gLists[qualara.Unit.GlobalLists.IndexOf(List)];
			Target.Add(reference);
			Target.AddStrings(Fields);
		}

		public static int GetTotalLines()
		{
			return gTypes.Count;
		}

		/// <summary>
		/// Writes the generated script as a script file: types, references, the record lists in
		/// GlobalLists order, comments and fetches, each section closed by a "$" line.
		/// </summary>
		public static void FinalizeScript(string ScriptFile)
		{
			System.IO.StreamWriter W = new System.IO.StreamWriter(ScriptFile);
			WriteSection(W, gTypes);
			WriteSection(W, gReferences);
			foreach (TStringList L in gLists)
				for (int i = 1; i <= L.Count; i++) W.WriteLine(L.get_Strings(i - 1));
			W.WriteLine('$');
			WriteSection(W, gComments);
			WriteSection(W, gFetches);
			W.Close();
		}

		static void WriteSection(System.IO.StreamWriter W, TStringList L)
		{
			for (int i = 1; i <= L.Count; i++) W.WriteLine(L.get_Strings(i - 1));
			W.WriteLine('$');
		}
	}
}
