/*
 * A dialog form that collects Operand1 and Operand2 in edit fields, an Operation chosen from a
 * combo box, and a Variable name in a third edit field, with two BitBtn buttons. No code here
 * fills Operation's list or reads any of the values; FormShow only moves the focus to Operand1
 * when the form appears. The static constructor triggers the Unit type's static setup. The nested
 * Meta class lets the form be created by type.
 */
using System;
using Borland.Delphi.System;
using Borland.Vcl.Types;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.Registry;
namespace mscrmathematics
{
  public class TscrMathematics: TForm
  {
    public TLabel Label1;
    public TEdit Operand1;
    public TLabel Label2;
    public TEdit Operand2;
    public TLabel Label3;
    public TComboBox Operation;
    public TLabel Label4;
    public TEdit Variable;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public void FormShow (object Sender)
    {
      this.Operand1.SetFocus();
    }
        static TscrMathematics()
        {
            // Runs the Unit type's static constructor before this form's static setup finishes.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    public TscrMathematics (System.ComponentModel.Component AOwner)
          : base (AOwner)
        {
        }
        /// <summary>
        /// Forwards Dummy and Kind, which default to 0 and wf.wfNormal, to TForm's matching
        /// constructor.
        /// </summary>
        public TscrMathematics (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
          : base (AOwner, Dummy, Kind)
        {
        }
    [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new class Meta : TForm.Meta
        {
      /// <summary>
      /// One metaclass object per form type, holding the type handle and the link to TForm's
      /// metaclass.
      /// </summary>
      public static Meta Instance = new Meta();
          public Meta()
        {
          FInstanceTypeHandle = typeof(TscrMathematics).TypeHandle;
          FClassParent = TForm.Meta.Instance;
        }
          static Meta()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TscrMathematics).TypeHandle);
        }
          public override System.Object Create (System.ComponentModel.Component AOwner)
        {
          // Create uses the owner-only constructor and CreateNew the three-argument one, so each
          // request reaches the matching TForm constructor.
          return new TscrMathematics(AOwner);
        }
        public override System.Object CreateNew (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
        {
          return new TscrMathematics(AOwner, Dummy, Kind);
        }
        }
  }
}
