/*
 * Shows a dialog for assigning a value to a named variable. The name comes from a drop-down, and
 * the Value edit holds the new value. Each time it appears, FormShow refills the drop-down from
 * qualara.Unit.SetVariable, listing each name once regardless of case. It puts back the text the
 * field held before. The nested TscrSetVariableClass creates the form from a class reference.
 */
namespace mscrsetvariable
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
	
	public class TscrSetVariable : TForm
	{
		public TLabel Label1;
		public TComboBox Variable;
		public TLabel Label2;
		public TEdit Value;
		public TBitBtn BitBtn1;
		public TBitBtn BitBtn2;
		
		public void FormShow(System.Object Sender)
		{
			int i = 0;
			TStringList Temp = null;
			// The text is captured before Items.Clear and written back at the end, so a name typed
			// or set earlier survives the refill.
			string LVariable = Variable.Text;
			Variable.SetFocus();
			Variable.Items.Clear();
			Temp = new TStringList();
			// The count includes every string, not just names. An empty list leaves the drop-down
			// empty.
			int Last = qualara.Unit.SetVariable.Count;
			for (i = 1; i <= Last; i++)
			{
				// SetVariable holds three strings per entry, and the name is the middle one:
				// 1-based i values 2, 5, 8 read indexes 1, 4, 7. Names compare
				// case-insensitively, so "Count" and "count" appear once, spelled as first seen.
				if (i % 3 == 2 && Temp.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1))) == -1)
				{
					Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(i - 1));
					Temp.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(i - 1)));
				}
			}
			// Temp only exists to detect duplicates and is freed once the list is built.
			Temp.Free();
			// The restored text need not be one of the listed names. The drop-down shows it as it
			// was.
			Variable.Text = LVariable;
		}
		
		static TscrSetVariable()
		{
			// Forces Unit's static initialisation before the form is used.
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
		
		public TscrSetVariable(Component AOwner) : base(AOwner)
		{
		}
		
		public TscrSetVariable(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf Kind) : base(AOwner, Dummy, Kind)
		{
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TscrSetVariableClass : TForm.Meta
		{
			public static TscrSetVariable.TscrSetVariableClass ClassInstance;
			
			public TscrSetVariableClass()
			{
				this.FInstanceTypeHandle = typeof(TscrSetVariable).TypeHandle;
				this.FClassParent = TForm.Meta.Instance;
			}
			
			static TscrSetVariableClass()
			{
				// ClassInstance is created before TscrSetVariable's static constructor is forced
				// to run.
				ClassInstance = new TscrSetVariable.TscrSetVariableClass();
				RuntimeHelpers.RunClassConstructor(typeof(TscrSetVariable).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TscrSetVariable(AOwner);
			}
			
			public override object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.Forms.wf))] Borland.Vcl.Forms.wf Kind)
			{
				return new TscrSetVariable(AOwner, Dummy, Kind);
			}
		}
	}
}
