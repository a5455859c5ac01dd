namespace mscrgetfolderlocation
{
	/// <summary>
	/// Dialog for a Get Folder Location step: the variable that takes the folder, which folder, and whether the all-users folder is meant.
	/// </summary>
	public class TscrGetFolderLocation : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TComboBox Variable;
		public Borland.Vcl.StdCtrls.TLabel Label2;
		public Borland.Vcl.StdCtrls.TComboBox Folder;
		public Borland.Vcl.StdCtrls.TCheckBox AllUsers;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;

		public TscrGetFolderLocation(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public void FormShow(System.Object Sender)
		{
			qualara.Unit.ListVariables(Variable);
			Variable.SetFocus();
		}
	}
}
