namespace uCopyMedia
{
	/// <summary>
	/// A copy of offline media: the folder it comes from and the folder it goes to, its progress
	/// (percent and text), whether it was cancelled, has finished and succeeded.
	/// </summary>
	public static class Unit
	{
		public static string thzLocal = "";
		public static string thzFolder = "";
		public static int thzProgress;
		public static string thzProgressText = "";
		public static bool thzCancelled;
		public static bool thzFinished;
		public static bool thzResult;
	}
}
