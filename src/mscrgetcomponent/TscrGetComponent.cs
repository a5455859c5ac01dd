namespace mscrgetcomponent
{
	/// <summary>
	/// Dialog for a Get Component State step: the component and the variable that takes whether it is selected.
	/// </summary>
	public class TscrGetComponent : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TEdit ComponentName;
		public Borland.Vcl.StdCtrls.TLabel Label2;
		public Borland.Vcl.StdCtrls.TComboBox State;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;

		public TscrGetComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public void FormShow(System.Object Sender)
		{
			qualara.Unit.ListVariables(State);
			ComponentName.SetFocus();
		}
	}
}
