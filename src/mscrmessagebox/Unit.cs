namespace mscrmessagebox
{
	/// <summary>
	/// The unit's globals: the MessageBox dialog and the icon index its FormShow selects.
	/// </summary>
	public static class Unit
	{
		public static TscrMessageBox scrMessageBox;
		public static int IconItemIndex;
	}
}
