namespace mscrdefinecomponent
{
	/// <summary>
	/// Dialog for a Define Component step: the component's name, whether it starts selected, and its description.
	/// </summary>
	public class TscrDefineComponent : Borland.Vcl.Forms.TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1;
		public Borland.Vcl.StdCtrls.TEdit ComponentName;
		public Borland.Vcl.StdCtrls.TCheckBox Selection;
		public Borland.Vcl.StdCtrls.TLabel Label2;
		public Borland.Vcl.StdCtrls.TMemo Description;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2;

		public TscrDefineComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public void FormShow(System.Object Sender)
		{
			ComponentName.SetFocus();
		}
	}
}
