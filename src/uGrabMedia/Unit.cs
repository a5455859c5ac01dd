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
		/// <summary>The share of the file downloaded so far, 0 to 100 (0 while the size is unknown).</summary>
		public static int thyProgress;

		/// <summary>
		/// The download's progress, called on the downloading thread: kept for the main thread to
		/// read. The download goes on unless the program is closing.
		/// </summary>
		public static bool GrabProgress(long Done, long Total)
		{
			thyProgress = Total > 0 ? (int)(Done * 100 / Total) : 0;
			return !Borland.Vcl.Forms.Unit.Application.Terminated;
		}
	}
}
