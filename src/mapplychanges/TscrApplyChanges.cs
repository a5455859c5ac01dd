namespace mapplychanges
{
	/// <summary>
	/// Dialog for an Apply Changes step: the progress dialog to show, the variable that takes the result, and whether to install or uninstall.
	/// </summary>
	public class TscrApplyChanges : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TComboBox Dialog;
		public Borland.Vcl.StdCtrls.TLabel Label2;
		public Borland.Vcl.StdCtrls.TComboBox Variable;
		public Borland.Vcl.StdCtrls.TRadioButton Install;
		public Borland.Vcl.StdCtrls.TRadioButton Uninstall;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;

		public TscrApplyChanges(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Lists the project's dialogs and the script's variables, keeping what is typed.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			qualara.Unit.ListDialogs(Dialog);
			qualara.Unit.ListVariables(Variable);
			Dialog.SetFocus();
		}
	}
}
