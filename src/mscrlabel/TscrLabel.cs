/*
 * A dialog form holding a single eLabel edit field and two BitBtn buttons, whose FormShow handler
 * puts the focus in eLabel as the form appears. The static constructor first triggers the Unit
 * type's static setup. The nested Meta class ties the form type to TForm.Meta and creates
 * instances on request.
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
namespace mscrlabel
{
  public class TscrLabel: TForm
  {
    public TLabel Label1;
    public TEdit eLabel;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public void FormShow (object Sender)
    {
      this.eLabel.SetFocus();
    }
        static TscrLabel()
        {
            // Runs the Unit type's static constructor ahead of any use of this form.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    /// <summary>
    /// The owner-only constructor passes the owner straight to TForm; the second forwards Dummy and
    /// Kind, defaulting to 0 and wf.wfNormal, to TForm's matching constructor.
    /// </summary>
    public TscrLabel (System.ComponentModel.Component AOwner)
          : base (AOwner)
        {
        }
        public TscrLabel (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
          : base (AOwner, Dummy, Kind)
        {
        }
    [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new class Meta : TForm.Meta
        {
      public static Meta Instance = new Meta();
          public Meta()
        {
          // Stores the type this metaclass creates and makes TForm's metaclass its parent in the
          // class chain.
          FInstanceTypeHandle = typeof(TscrLabel).TypeHandle;
          FClassParent = TForm.Meta.Instance;
        }
          static Meta()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TscrLabel).TypeHandle);
        }
          public override System.Object Create (System.ComponentModel.Component AOwner)
        {
          // Create and CreateNew each map onto one of the two constructors, so the metaclass can
          // serve either kind of creation request.
          return new TscrLabel(AOwner);
        }
        public override System.Object CreateNew (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
        {
          return new TscrLabel(AOwner, Dummy, Kind);
        }
        }
  }
}
