namespace uGrabMedia
{
	/// <summary>
	/// A download of web media: its address, the local file, the proxy server and port, whether a
	/// partial file is resumed; its result and whether it has finished.
	/// </summary>
	public static class Unit
	{
		public static string thyURL = "";
		public static string thyLocal = "";
		public static string thyServer = "";
		public static string thyPort = "";
		public static bool thyResume;
		public static bool thyResult;
		public static bool thyFinished;

		public static bool GrabProgress(long Done, long Total)
		{
			throw new System.NotImplementedException("PENDING");
		}
	}
}
