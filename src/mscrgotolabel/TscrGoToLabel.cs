/*
 * A small dialog form with one edit field, gLabel, and two BitBtn buttons; when the form is shown,
 * FormShow moves the keyboard focus into gLabel so typing goes straight there. Its static
 * constructor makes sure the Unit type's static setup has run. The nested Meta class records the
 * form's type with TForm.Meta as parent and builds instances through either constructor.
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
namespace mscrgotolabel
{
  public class TscrGoToLabel: TForm
  {
    public TLabel Label1;
    public TEdit gLabel;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public void FormShow (object Sender)
    {
      this.gLabel.SetFocus();
    }
        static TscrGoToLabel()
        {
            // RunClassConstructor runs Unit's static constructor only once, so each form in the
            // namespace can request it without repeating that setup.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    public TscrGoToLabel (System.ComponentModel.Component AOwner)
          : base (AOwner)
        {
        }
        public TscrGoToLabel (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
          : base (AOwner, Dummy, Kind)
        {
        }
    [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new class Meta : TForm.Meta
        {
      /// <summary>
      /// One shared metaclass object; its constructor sets the type handle and parent link that
      /// building the form by type relies on.
      /// </summary>
      public static Meta Instance = new Meta();
          public Meta()
        {
          FInstanceTypeHandle = typeof(TscrGoToLabel).TypeHandle;
          FClassParent = TForm.Meta.Instance;
        }
          static Meta()
        {
          // Reaching the form through its metaclass still runs the form's static constructor, and
          // with it Unit's, before any instance exists.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TscrGoToLabel).TypeHandle);
        }
          public override System.Object Create (System.ComponentModel.Component AOwner)
        {
          return new TscrGoToLabel(AOwner);
        }
        public override System.Object CreateNew (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
        {
          return new TscrGoToLabel(AOwner, Dummy, Kind);
        }
        }
  }
}
