namespace mscrdisplaydialog
{
	/// <summary>
	/// Dialog for a Display Dialog step: the dialog to show, the variable that takes its result, whether it is modal, and the variable condition under which it shows.
	/// </summary>
	public class TscrDisplayDialog : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TComboBox Dialog;
		public Borland.Vcl.StdCtrls.TLabel Label2;
		public Borland.Vcl.StdCtrls.TComboBox Variable;
		public Borland.Vcl.StdCtrls.TCheckBox Modal;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox1;
		public Borland.Vcl.StdCtrls.TLabel Label3;
		public Borland.Vcl.StdCtrls.TComboBox IfVariable;
		public Borland.Vcl.StdCtrls.TRadioButton vTrue;
		public Borland.Vcl.StdCtrls.TRadioButton vFalse;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;

		public TscrDisplayDialog(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Lists the project's dialogs (the .dfm files, without extension) and the script's
		/// variables. A dialog name forced by the caller is selected once the list is filled.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			qualara.Unit.ListDialogs(Dialog);
			Dialog.Text = Unit.DialogForceValue;
			Unit.DialogForceValue = "";
			qualara.Unit.ListVariables(Variable);
			qualara.Unit.ListVariables(IfVariable);
			Dialog.SetFocus();
		}
	}
}
