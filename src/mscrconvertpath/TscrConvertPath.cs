/*
 * Fills the Variable drop-down with names taken from the shared qualara.Unit.SetVariable list.
 * FormShow reads that list as consecutive groups of three strings and adds the middle string of
 * each group once, ignoring letter case.
 */
namespace mscrconvertpath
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

	
	public class TscrConvertPath: TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TComboBox Variable	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TRadioButton ShortPath	;
		public Borland.Vcl.StdCtrls.TRadioButton LongPath	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;

		public TscrConvertPath(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TscrConvertPath(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		/// <summary>
		/// Refills the variable list from qualara.Unit.SetVariable while keeping whatever the user had
		/// typed.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			int i=0, Last=0;
			TStringList Temp=null;
			string Value="";
			// The text is saved before the list is cleared and written back at the end, so the
			// refill does not lose it.
			Value = Variable.Text;
			Variable.SetFocus();
			Variable.Items.Clear();
			Temp = new TStringList();
			// With i running from 1 to Count, (i % 3) == 2 reads indexes 1, 4, 7 and so on; with
			// six entries only indexes 1 and 4 are read, and an empty list leaves the drop-down
			// empty.
			for (i = 1, Last = qualara.Unit.SetVariable.Count; i <= Last; i++)
			{
				if ((i % 3) == 2)
				{
					// Temp holds the lowercased names already added, so "Path" followed by "PATH"
					// gives one item, spelled "Path" as first seen.
					if (Temp.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1))) == -1)
					{
						Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(i - 1));
						Temp.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1)));
					}
				}
			}
			// Temp is only a lookup aid for this call and is released once the loop ends.
			Temp.Free();
			Variable.Text = Value;
		}
	}

}
