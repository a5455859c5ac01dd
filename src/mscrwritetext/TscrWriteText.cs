/*
 * A dialog form with Text and Value edit fields, StartFile and EndFile radio buttons, and two
 * BitBtn buttons. Unlike the other forms here, it has no FormShow handler, so no code here sets
 * the focus or changes any control. Its static constructor triggers the Unit type's static setup.
 * The nested Meta class records the form's type under TForm.Meta and builds instances through
 * either constructor.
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
namespace mscrwritetext
{
  public class TscrWriteText: TForm
  {
    public TLabel Label1;
    public TEdit Text;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public TLabel Label2;
    public TEdit Value;
    public TRadioButton StartFile;
    public TRadioButton EndFile;
        static TscrWriteText()
        {
            // Forces the Unit type's static constructor to run before this form's static setup
            // completes.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    public TscrWriteText (System.ComponentModel.Component AOwner)
          : base (AOwner)
        {
        }
        /// <summary>
        /// Forwards Dummy and Kind, defaulting to 0 and wf.wfNormal, to TForm's matching
        /// constructor.
        /// </summary>
        public TscrWriteText (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
          : base (AOwner, Dummy, Kind)
        {
        }
    [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new class Meta : TForm.Meta
        {
      /// <summary>
      /// Shared metaclass object; its constructor stores the type handle and the link to TForm's
      /// metaclass.
      /// </summary>
      public static Meta Instance = new Meta();
          public Meta()
        {
          FInstanceTypeHandle = typeof(TscrWriteText).TypeHandle;
          FClassParent = TForm.Meta.Instance;
        }
          static Meta()
        {
          // Using Meta first still runs the form's static constructor, so Unit's setup happens
          // before any instance is created.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TscrWriteText).TypeHandle);
        }
          public override System.Object Create (System.ComponentModel.Component AOwner)
        {
          return new TscrWriteText(AOwner);
        }
        public override System.Object CreateNew (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
        {
          return new TscrWriteText(AOwner, Dummy, Kind);
        }
        }
  }
}
