/*
 * Sets up a form for running a program with a command line, wait and hide-window options, and a
 * Variable drop-down. Each time the form is shown, the drop-down is rebuilt from the middle string
 * of every group of three in qualara.Unit.SetVariable, with case-insensitive duplicates skipped
 * and the typed text kept.
 */
namespace mscrrunprogram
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

	
	public class TscrRunProgram: TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TEdit RunProgram	;
		public Borland.Vcl.StdCtrls.TCheckBox WaitFor	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TEdit CommandLine	;
		public Borland.Vcl.StdCtrls.TLabel Label3	;
		public Borland.Vcl.StdCtrls.TComboBox Variable	;
		public Borland.Vcl.StdCtrls.TCheckBox HideWindow	;

		public TscrRunProgram(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TscrRunProgram(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		public void FormShow(System.Object Sender)
		{
			int i=0, Last=0;
			TStringList Temp=null;
			string Value="";
			Value = Variable.Text;
			// Unlike the variable-only form, focus goes to the program field, while the Variable
			// list is still rebuilt.
			RunProgram.SetFocus();
			Variable.Items.Clear();
			Temp = new TStringList();
			// For Count = 6, i % 3 == 2 holds at i = 2 and 5, so entries 1 and 4 are offered.
			for (i = 1, Last = qualara.Unit.SetVariable.Count; i <= Last; i++)
			{
				if ((i % 3) == 2)
				{
					// The match is made on lowercased copies in Temp, while the item added keeps
					// its original spelling.
					if (Temp.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1))) == -1)
					{
						Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(i - 1));
						Temp.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1)));
					}
				}
			}
		
			Temp.Free();
			// Putting back the saved text keeps the user's typed value even when it matches no
			// item in the rebuilt list.
			Variable.Text = Value;
		}
	}
}
