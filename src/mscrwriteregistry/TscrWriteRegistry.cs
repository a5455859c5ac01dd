/*
 * Form with Root, Key, Value and Data entries, an Operation drop-down, and asString and asInteger
 * radio buttons. Apart from its constructors, its only code puts the focus on Root each time it is
 * shown.
 */
namespace mscrwriteregistry
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime;
	using System.Runtime.CompilerServices;

	using Borland.Vcl;
	using Borland.Vcl.Buttons;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Dialogs;
	using Borland.Vcl.Forms;
	using Borland.Vcl.Tabs;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.ComCtrls;
	using Borland.Vcl.ExtCtrls;
	using Borland.Vcl.SysUtils;
	using Borland.Vcl.Types;
	using Borland.Vcl.Windows;

	
	public class TscrWriteRegistry: TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TComboBox Operation	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TEdit Key	;
		public Borland.Vcl.StdCtrls.TLabel Label3	;
		public Borland.Vcl.StdCtrls.TEdit Value	;
		public Borland.Vcl.StdCtrls.TLabel Label4	;
		public Borland.Vcl.StdCtrls.TComboBox Root	;
		public Borland.Vcl.StdCtrls.TLabel Label5	;
		public Borland.Vcl.StdCtrls.TEdit Data	;
		public Borland.Vcl.StdCtrls.TRadioButton asString	;
		/// <summary>
		/// asInteger and asString are the form's only choice between two kinds of data entered in
		/// Data.
		/// </summary>
		public Borland.Vcl.StdCtrls.TRadioButton asInteger	;

		public TscrWriteRegistry(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TscrWriteRegistry(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		public void FormShow(System.Object Sender)
		{
			// Focus goes to Root on every show, not to the control that last held it.
			Root.SetFocus();
		}
	}
}
