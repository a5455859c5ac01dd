namespace qualara
{
	public partial class Tui : Borland.Vcl.Forms.TForm
	{
		/// <summary>
		/// Project > Batch Build: the batch build dialog builds each deployment type checked in it.
		/// </summary>
		public void BatchBuild1Click(object Sender)
		{
			mbatchbuild.Unit.BatchBuild.ShowModal();
		}
	}
}
