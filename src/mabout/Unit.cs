namespace mabout
{
	/// <summary>
	/// The unit's globals: the about box, the short path of its tune and the count of the clicks
	/// the box's hidden sequence has seen.
	/// </summary>
	public static class Unit
	{
		public static Tabout about;
		public static string Sound = "";
		public static int Sequence;
	}
}
