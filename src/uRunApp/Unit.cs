namespace uRunApp
{
	/// <summary>
	/// The program a Run Program step starts, its command line, whether its window is hidden and
	/// whether to wait for it; its exit code and whether the start has finished.
	/// </summary>
	public static class Unit
	{
		public static string raCmd = "";
		public static string raParams = "";
		public static bool raHide;
		public static bool raWait;
		public static int raOut;
		public static bool raFinished;
	}
}
