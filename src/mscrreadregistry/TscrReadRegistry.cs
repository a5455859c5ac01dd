/*
 * Form with Root, Key, Value and Variable controls and two buttons. Each time it is shown, it
 * rebuilds the Variable drop-down from qualara's SetVariable list, listing each name once.
 */
namespace mscrreadregistry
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

	
	public class TscrReadRegistry: TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TComboBox Variable	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TEdit Key	;
		public Borland.Vcl.StdCtrls.TLabel Label3	;
		public Borland.Vcl.StdCtrls.TEdit Value	;
		public Borland.Vcl.StdCtrls.TLabel Label4	;
		public Borland.Vcl.StdCtrls.TComboBox Root	;

		public TscrReadRegistry(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TscrReadRegistry(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		public void FormShow(System.Object Sender)
		{
			int i=0, Last=0;
			TStringList Temp=null;
			string Value="";
			// The typed text is saved here and put back at the end, so rebuilding the drop-down's
			// items keeps what the user had entered.
			Value = Variable.Text;
			Variable.SetFocus();
			Variable.Items.Clear();
			Temp = new TStringList();
			for (i = 1, Last = qualara.Unit.SetVariable.Count; i <= Last; i++)
			{
				// SetVariable is read in groups of three strings, and only the second string of
				// each group is taken, at 0-based index 1, 4, 7 and so on. With six strings, i = 2
				// and i = 5 pick indices 1 and 4.
				if ((i % 3) == 2)
				{
					// Temp holds the lower-cased names already added, so "Path" and "PATH" appear
					// once, spelled as first met.
					if (Temp.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1))) == -1)
					{
						Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(i - 1));
						Temp.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1)));
					}
				}
			}
			Temp.Free();
			Variable.Text = Value;
		}
	}
}
