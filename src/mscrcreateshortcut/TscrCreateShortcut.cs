/*
 * Holds the input fields for a shortcut: target, source, parameters, startup, description, icon
 * path and index, window size and location. The form's own code only puts focus on Target when it
 * is shown and lets Button1 fill IconPath from a file dialog. Reading the fields and acting on
 * them happens outside this class.
 */
namespace mscrcreateshortcut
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

	
	public class TscrCreateShortcut: TForm
	{
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TEdit Target	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TEdit Source	;
		public Borland.Vcl.StdCtrls.TLabel Label3	;
		public Borland.Vcl.StdCtrls.TEdit Params	;
		public Borland.Vcl.StdCtrls.TLabel Label4	;
		public Borland.Vcl.StdCtrls.TEdit Startup	;
		public Borland.Vcl.StdCtrls.TLabel Label5	;
		public Borland.Vcl.StdCtrls.TEdit Description	;
		public Borland.Vcl.StdCtrls.TLabel Label6	;
		public Borland.Vcl.StdCtrls.TEdit IconPath	;
		public Borland.Vcl.StdCtrls.TLabel Label7	;
		/// <summary>
		/// IconIndex is a plain edit box, so its value arrives as text and the form does not check
		/// that it is a number.
		/// </summary>
		public Borland.Vcl.StdCtrls.TEdit IconIndex	;
		public Borland.Vcl.StdCtrls.TLabel Label8	;
		public Borland.Vcl.StdCtrls.TComboBox WindowSize	;
		public Borland.Vcl.StdCtrls.TLabel Label9	;
		public Borland.Vcl.StdCtrls.TEdit Location	;
		public Borland.Vcl.StdCtrls.TButton Button1	;
		public Borland.Vcl.Dialogs.TOpenDialog OpenDialog	;

		public TscrCreateShortcut(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TscrCreateShortcut(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		public void FormShow(System.Object Sender)
		{
			// Focus goes to Target so typing can begin in the first field when the form opens.
			this.Target.SetFocus();
		}

		public void Button1Click(System.Object Sender)
		{
			// Execute returns true only when the user confirms a file; on cancel IconPath keeps
			// its current text.
			if (OpenDialog.Execute())
			{
				// Only IconPath is filled from the dialog; IconIndex and the other fields are left
				// unchanged.
				this.IconPath.Text = OpenDialog.FileName;
			}
		}
	}

}
