/*
 * Shows a dialog for a test that compares a chosen variable with a value, with a check box for
 * negation. Each time it appears, FormShow rebuilds the Variable drop-down from the names in
 * qualara.Unit.SetVariable. It lists each name once, ignoring case, and keeps whatever text the
 * field showed before. The nested TscrIfClass creates the form from a class reference.
 */
namespace mscrif
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Forms;
	using System.ComponentModel;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.Buttons;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl.Classes;
	using Borland.Vcl.SysUtils;
	using qualara;
	
	public class TscrIf : TForm
	{
		public TLabel Label1;
		public TComboBox Variable;
		public TLabel Label2;
		public TComboBox Comparison;
		public TLabel Label3;
		public TEdit CompareWith;
		public TBitBtn BitBtn1;
		public TBitBtn BitBtn2;
		public TCheckBox notCheck;
		
		public void FormShow(System.Object Sender)
		{
			int i = 0;
			TStringList Temp = null;
			// The current text is saved before the items are cleared and written back at the end,
			// so refilling the list does not lose what the field showed.
			string LVariable = Variable.Text;
			Variable.SetFocus();
			Variable.Items.Clear();
			Temp = new TStringList();
			// The loop uses 1-based i against this count. An empty SetVariable leaves the
			// drop-down empty.
			int Last = qualara.Unit.SetVariable.Count;
			for (i = 1; i <= Last; i++)
			{
				// Only every third string of SetVariable is a name (i = 2, 5, 8 gives indexes
				// 1, 4, 7); lowercased copies in Temp drop repeats regardless of case.
				if (i % 3 == 2 && Temp.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1))) == -1)
				{
					Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(i - 1));
					Temp.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1)));
				}
			}
			// Temp is a scratch list only and is not kept past this method.
			Temp.Free();
			// The restored text may name a variable that is absent from the rebuilt list. The
			// combo box still shows it.
			Variable.Text = LVariable;
		}
		
		static TscrIf()
		{
			// Forces Unit's static initialisation before the form is used.
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		public TscrIf(Component AOwner) : base(AOwner)
		{
		}
		
		public TscrIf(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf Kind) : base(AOwner, Dummy, Kind)
		{
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TscrIfClass : TForm.Meta
		{
			public static TscrIf.TscrIfClass ClassInstance;
			
			public TscrIfClass()
			{
				this.FInstanceTypeHandle = typeof(TscrIf).TypeHandle;
				this.FClassParent = TForm.Meta.Instance;
			}
			
			static TscrIfClass()
			{
				// ClassInstance is created before TscrIf's static constructor is forced to run.
				ClassInstance = new TscrIf.TscrIfClass();
				RuntimeHelpers.RunClassConstructor(typeof(TscrIf).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TscrIf(AOwner);
			}
			
			public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf Kind)
			{
				return new TscrIf(AOwner, Dummy, Kind);
			}
		}
	}
}
