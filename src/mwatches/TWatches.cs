namespace mwatches
{
	/// <summary>
	/// The Watches tool window: each watched variable beside its value while a script runs.
	/// </summary>
	public class TWatches : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.ComCtrls.TListView Variable;
		public Borland.Vcl.ExtCtrls.TSplitter Splitter1;
		public Borland.Vcl.ComCtrls.TListView Value;

		public TWatches(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
