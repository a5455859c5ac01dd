namespace uExtractMedia
{
	/// <summary>
	/// An extraction of downloaded media: the archive, the folder it goes into, its result and
	/// whether it has finished.
	/// </summary>
	public static class Unit
	{
		public static string thxLocal = "";
		public static string thxFolder = "";
		public static bool thxResult;
		public static bool thxFinished;
		/// <summary>The share of the archive extracted so far, 0 to 100.</summary>
		public static int thxProgress;

		/// <summary>
		/// The extraction's progress, called on the extracting thread: kept for the main thread to
		/// read.
		/// </summary>
		public static void ExtractProgress(int Percent)
		{
			thxProgress = Percent;
		}
	}
}
