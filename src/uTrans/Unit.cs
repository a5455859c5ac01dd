namespace uTrans
{
	/// <summary>
	/// Texts the setup run-time shows: the proxy retry dialog (dlg2 to dlg9), the retry-extract
	/// dialog (dlg10 to dlg16) and the copy progress suffix (msg20).
	/// </summary>
	public static class Unit
	{
		public static string dlg2 = "Download Failed";
		public static string dlg3 = "The setup files could not be downloaded. If you connect through a proxy server, enter it below and try again.";
		public static string dlg4 = "Proxy Server";
		public static string dlg5 = "Server:";
		public static string dlg6 = "Port:";
		public static string dlg7 = "Leave the server empty to connect directly.";
		public static string dlg8 = "&Retry";
		public static string dlg9 = "Cancel";
		public static string dlg10 = "Extraction Failed";
		public static string dlg11 = "The downloaded setup files could not be extracted.";
		public static string dlg12 = "Download the files again";
		public static string dlg13 = "Try to extract the files again";
		public static string dlg14 = "Choose how to go on.";
		public static string dlg15 = "&Retry";
		public static string dlg16 = "Cancel";
		public static string msg20 = "% copied";

		public static bool DirectoryExists(string Directory)
		{
			return Borland.Vcl.SysUtils.Unit.DirectoryExists(Directory);
		}
	}
}
