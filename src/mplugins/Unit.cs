namespace mplugins
{
	/// <summary>
	/// The unit's globals: the plug-ins form and, one entry per registered plug-in in the same
	/// order, the design-time library, the script text and the run-time library of each.
	/// </summary>
	public static class Unit
	{
		public static TPlugIns PlugIns;
		public static Borland.Vcl.Classes.TStringList PlugDLL;
		public static Borland.Vcl.Classes.TStringList PlugScript;
		public static Borland.Vcl.Classes.TStringList PlugExec;
	}
}
