/*
 * Form for a Delete Files step: a folder, the files in it, and the Installing and Uninstalling
 * check boxes. Its only behaviour is putting the cursor in the first field when it shows.
 */
namespace mscrdeletefiles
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

	
	public class TscrDeleteFiles: TForm
	{
		public Borland.Vcl.StdCtrls.TLabel Label1	;
		public Borland.Vcl.StdCtrls.TEdit Folder	;
		public Borland.Vcl.StdCtrls.TCheckBox Installing	;
		public Borland.Vcl.StdCtrls.TCheckBox Uninstalling	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn1	;
		public Borland.Vcl.Buttons.TBitBtn BitBtn2	;
		public Borland.Vcl.StdCtrls.TLabel Label2	;
		public Borland.Vcl.StdCtrls.TEdit Files	;

		public TscrDeleteFiles(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Passes Dummy and Kind unchanged to the TForm base constructor; both default to 0.
		/// </summary>
		public TscrDeleteFiles(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.Forms.wf Kind = 0) : base(AOwner, Dummy, Kind)
		{
		}

		public void FormShow(System.Object Sender)
		{
			// Runs on every show, so input always starts in Folder.
			Folder.SetFocus();
		}
	}

}
