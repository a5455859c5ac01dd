/*
 * Shows a dialog that collects a message box's title, icon, buttons and message text, plus a
 * variable chosen from a drop-down. On show it selects the icon stored in Unit.IconItemIndex and
 * puts focus on Title. It also rebuilds the Variable list from qualara.Unit.SetVariable, listing
 * each name once regardless of case and keeping the previous text. The nested TscrMessageBoxClass
 * creates the form from a class reference.
 */
namespace mscrmessagebox
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Forms;
	using System.ComponentModel;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.ComCtrls;
	using Borland.Vcl.Buttons;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl.Classes;
	using Borland.Vcl.SysUtils;
	using qualara;
	
	public class TscrMessageBox : TForm
	{
		public TLabel Label1;
		public TEdit Title;
		public TLabel Label2;
		public TLabel Label3;
		public TComboBoxEx Icon;
		public TImageList ImageList1;
		public TLabel Label4;
		public TComboBox Buttons;
		public TLabel Label5;
		public TBitBtn BitBtn1;
		public TBitBtn BitBtn2;
		public TComboBox Variable;
		public TMemo Message;
		
		public void FormShow(System.Object Sender)
		{
			// The icon choice comes from a shared value rather than the form's last state, so
			// every showing starts on Unit.IconItemIndex.
			Icon.ItemIndex = Unit.IconItemIndex;
			int i = 0;
			TStringList Temp = null;
			// The text is saved before the items are cleared and restored at the end, so the
			// refill keeps what the field showed.
			string LVariable = Variable.Text;
			Title.SetFocus();
			Variable.Items.Clear();
			Temp = new TStringList();
			// With an empty SetVariable the loop does nothing and the drop-down stays empty.
			int Last = qualara.Unit.SetVariable.Count;
			for (i = 1; i <= Last; i++)
			{
				// Names are the second of each three-string group in SetVariable (indexes 1, 4,
				// 7); a name is added only if its lowercase form is not already in Temp.
				if (i % 3 == 2 && Temp.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1))) == -1)
				{
					Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(i - 1));
					Temp.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1)));
				}
			}
			// Temp only detects repeats, and it is freed once the list is filled.
			Temp.Free();
			Variable.Text = LVariable;
		}
		
		static TscrMessageBox()
		{
			// Forces Unit's static initialisation before the form is used.
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		public TscrMessageBox(Component AOwner) : base(AOwner)
		{
		}
		
		public TscrMessageBox(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf Kind) : base(AOwner, Dummy, Kind)
		{
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TscrMessageBoxClass : TForm.Meta
		{
			public static TscrMessageBox.TscrMessageBoxClass ClassInstance;
			
			public TscrMessageBoxClass()
			{
				this.FInstanceTypeHandle = typeof(TscrMessageBox).TypeHandle;
				this.FClassParent = TForm.Meta.Instance;
			}
			
			static TscrMessageBoxClass()
			{
				// ClassInstance is created before TscrMessageBox's static constructor is forced to
				// run.
				ClassInstance = new TscrMessageBox.TscrMessageBoxClass();
				RuntimeHelpers.RunClassConstructor(typeof(TscrMessageBox).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TscrMessageBox(AOwner);
			}
			
			public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf Kind)
			{
				return new TscrMessageBox(AOwner, Dummy, Kind);
			}
		}
	}
}
