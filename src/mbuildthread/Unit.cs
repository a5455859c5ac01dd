namespace mbuildthread
{
	/// <summary>
	/// State shared between the build thread and the build dialog: the finished, cancelled and
	/// success flags, the deployment type (0 uncompressed, 1 single file, 2 web), the compression
	/// profile, the status line to show, and the paths of the database and setup program built.
	/// </summary>
	public static class Unit
	{
		public static bool Finished;
		public static bool Cancelled;
		public static bool Success;
		public static int BuildForm;
		public static string CompressionProfile = "";
		public static string UpdateString = "";
		public static string SetupMSI = "";
		public static string SetupEXE = "";
	}
}
