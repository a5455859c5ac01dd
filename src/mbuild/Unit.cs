namespace mbuild
{
	/// <summary>
	/// The unit's globals: the build dialog, the thread it runs, and whether the build runs from a
	/// command line (errors then go to the console).
	/// </summary>
	public static class Unit
	{
		public static TBuild Build;
		public static mbuildthread.TBuildThread BuildThread;
		public static bool IsConsole;
	}
}
