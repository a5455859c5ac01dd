/*
 * Form for an Install Files step: a source, a target, a Recursive option, and check boxes grouped
 * into file attributes (ReadOnly, Hidden, System), further options (Vital, Checksum, SelfReg) and
 * Shared, Permanent and Overwrite. The button next to Source opens a file dialog that fills it in.
 */
namespace mscrinstallfiles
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

	
	public class TscrInstallFiles: TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TEdit Source	;
		public Borland.Vcl.StdCtrls.TButton Button1	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TEdit Target	;
		public Borland.Vcl.StdCtrls.TCheckBox Recursive	;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox1	;
		public Borland.Vcl.StdCtrls.TCheckBox ReadOnly	;
		public Borland.Vcl.StdCtrls.TCheckBox Hidden	;
		public Borland.Vcl.StdCtrls.TCheckBox System	;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox2	;
		public Borland.Vcl.StdCtrls.TCheckBox Vital	;
		public Borland.Vcl.StdCtrls.TCheckBox Checksum	;
		public Borland.Vcl.StdCtrls.TCheckBox SelfReg	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;
		public Borland.Vcl.Dialogs.TOpenDialog OpenDialog	;
		public Borland.Vcl.StdCtrls.TGroupBox GroupBox3	;
		public Borland.Vcl.StdCtrls.TCheckBox Shared	;
		public Borland.Vcl.StdCtrls.TCheckBox Permanent	;
		public Borland.Vcl.StdCtrls.TCheckBox Overwrite	;

		public TscrInstallFiles(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Passes Dummy and Kind unchanged to the TForm base constructor; both default to 0.
		/// </summary>
		public TscrInstallFiles(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		public void FormShow(System.Object Sender)
		{
			// Runs on every show, so input always starts in Source.
			this.Source.SetFocus();
		}

		public void Button1Click(System.Object Sender)
		{
			// Execute returns false when the dialog is cancelled, and then Source keeps its
			// current text; otherwise the chosen path replaces it.
			if (OpenDialog.Execute()) 
			{
				this.Source.Text = OpenDialog.FileName;
			}
		}
	}
}
