/*
 * Form for a Check File Version step: a file, a second file or a version text chosen by two radio
 * buttons, and a variable picked from the script's variables. Showing the form refills the
 * variable list, then sets which of the two inputs can be edited.
 */
namespace mscrcheckfileversion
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

	
	public class TscrCheckFileVersion: TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TEdit File1	;
		public Borland.Vcl.StdCtrls.TEdit File2	;
		public Borland.Vcl.StdCtrls.TRadioButton WithFile	;
		public Borland.Vcl.StdCtrls.TRadioButton WithVersion	;
		public Borland.Vcl.StdCtrls.TEdit Text	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TComboBox Variable	;

		public TscrCheckFileVersion(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public TscrCheckFileVersion(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		/// <summary>
		/// Enables File2 only while WithFile is checked and Text only while WithVersion is checked;
		/// FormShow calls it too, so the first display matches the radio buttons.
		/// </summary>
		public void WithFileClick(System.Object Sender)
		{
			this.File2.Enabled = WithFile.Checked;
			this.Text.Enabled = WithVersion.Checked;
		}

		/// <summary>
		/// Rebuilds the variable list from qualara.Unit.SetVariable and keeps the typed entry.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			int i=0, Last=0;
			TStringList Temp=null;
			string Value="";
			
			Value = Variable.Text;
			Variable.SetFocus();
			Variable.Items.Clear();
			Temp = new TStringList();
			// SetVariable is read in groups of three and only the second of each group is listed.
			// For example, with 6 entries, i = 2 and 5 take indices 1 and 4.
			for (i = 1, Last = qualara.Unit.SetVariable.Count; i <= Last; i++)
			{
				if ((i % 3) == 2)
				{
					// Temp holds the lowercased names already listed, so a name repeated in
					// another case appears once, in its first spelling.
					if (Temp.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1))) == -1)
					{
						Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(i - 1));
						Temp.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1)));
					}
				}
			}
			
			Temp.Free();
			Variable.Text = Value;
			
			WithFileClick(this);
		}
	}

}
