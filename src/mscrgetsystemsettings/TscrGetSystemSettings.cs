namespace mscrgetsystemsettings
{
	/// <summary>
	/// Dialog for a Get System Settings step: the variable that takes the value and which setting.
	/// </summary>
	public class TscrGetSystemSettings : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TComboBox Variable;
		public Borland.Vcl.StdCtrls.TLabel Label2;
		public Borland.Vcl.StdCtrls.TComboBox Capability;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;

		public TscrGetSystemSettings(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public void FormShow(System.Object Sender)
		{
			qualara.Unit.ListVariables(Variable);
			Variable.SetFocus();
		}
	}
}
