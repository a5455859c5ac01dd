namespace mwizardbrowse
{
	/// <summary>
	/// The unit's globals: the file browser of the wizard and the file chosen in it.
	/// </summary>
	public static class Unit
	{
		public static TWizardBrowse WizardBrowse;
		public static string BrowseSelectedFile = "";
	}
}
