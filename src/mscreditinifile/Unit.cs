namespace mscreditinifile
{
	/// <summary>
	/// The unit's globals: its form, created at start-up by the program.
	/// </summary>
	public static class Unit
	{
		public static TscrEditIniFile scrEditIniFile;
	}
}
