namespace mscrsetcomponent
{
	/// <summary>
	/// Dialog for a Set Component State step: the component and whether it becomes selected.
	/// </summary>
	public class TscrSetComponent : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TEdit ComponentName;
		public Borland.Vcl.StdCtrls.TCheckBox Selection;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;

		public TscrSetComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public void FormShow(System.Object Sender)
		{
			ComponentName.SetFocus();
		}
	}
}
