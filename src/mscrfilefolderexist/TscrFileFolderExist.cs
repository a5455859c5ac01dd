/*
 * Form for a File/Folder Exists step: a path, two radio buttons choosing file or folder, and a
 * variable picked from the script's variables. Showing it rebuilds the variable list without
 * losing the typed text.
 */
namespace mscrfilefolderexist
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

	
	public class TscrFileFolderExist: TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TComboBox Variable	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TEdit Path	;
		public Borland.Vcl.StdCtrls.TRadioButton CheckFile	;
		public Borland.Vcl.StdCtrls.TRadioButton CheckFolder	;

		public TscrFileFolderExist(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TscrFileFolderExist(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		/// <summary>
		/// Refills the variable list from qualara.Unit.SetVariable while keeping the typed entry.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			int i=0, Last=0;
			TStringList Temp=null;
			string Value="";
			// Read before Items.Clear and written back at the end, so an entry typed earlier
			// survives the refill.
			Value = Variable.Text;
			Variable.SetFocus();
			Variable.Items.Clear();
			Temp = new TStringList();
			// SetVariable is taken in groups of three, and only the second of each is a candidate.
			// For example, with 9 entries, i = 2, 5 and 8 take indices 1, 4 and 7.
			for (i = 1, Last = qualara.Unit.SetVariable.Count; i <= Last; i++)
			{
				if ((i % 3) == 2)
				{
					// A name already in Temp in any letter case is skipped, so each name is listed
					// once, in its first spelling.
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
