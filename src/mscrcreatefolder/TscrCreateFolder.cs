namespace mscrcreatefolder
{
	/// <summary>
	/// Dialog for a Create Folder step: the folder to create.
	/// </summary>
	public class TscrCreateFolder : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TEdit Folder;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;

		public TscrCreateFolder(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public void FormShow(System.Object Sender)
		{
			Folder.SetFocus();
		}
	}
}
