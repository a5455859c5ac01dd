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

		public static void ExtractProgress(int Percent)
		{
			throw new System.NotImplementedException("PENDING");
		}
	}
}
