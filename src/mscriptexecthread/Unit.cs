namespace mscriptexecthread
{
	/// <summary>
	/// What a plug-in's run-time call is given and gives back: the main window, the run-time
	/// library, the script's variables (name and value lines), the plug-in line's settings, its
	/// result and the variables it returns; and whether the call has finished.
	/// </summary>
	public static class Unit
	{
		public static int thPrimaryWindowHandle;
		public static string thPlugDLL = "";
		public static string thVariables = "";
		public static string thState = "";
		public static int thResult;
		public static string thNewVariables = "";
		public static bool thFinished;
		/// <summary>The plug-in's last reported progress: percent and text.</summary>
		public static int thProgress;
		public static string thProgressText = "";

		/// <summary>
		/// The plug-in's progress, called on the thread that runs it: only kept for the main thread
		/// to read.
		/// </summary>
		public static void PlugProgress(int Percent, string Text)
		{
			thProgressText = Text;
			thProgress = Percent;
		}
	}
}
