/*
 * A dialog form that takes a BlockName, a DownURL and a Skip check box, shown alongside Image1 and
 * Bevel1. The DownURLText label, DownURL and Skip are usable only while BlockName holds text.
 * FormShow focuses BlockName and then calls BlockNameChange once, so the enabled state matches the
 * text the form opens with. The static constructor triggers the Unit type's static setup, and the
 * nested Meta class creates the form by type.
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
namespace mscrwebmediablock
{
  public class TscrWebMediaBlock: TForm
  {
    public TLabel Label1;
    public TImage Image1;
    public TBevel Bevel1;
    public TLabel Label2;
    public TEdit BlockName;
    public TLabel DownURLText;
    public TEdit DownURL;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public TCheckBox Skip;
    public void FormShow (object Sender)
    {
      this.BlockName.SetFocus();
      // Without this call the three controls would keep their previous Enabled state, whatever
      // text BlockName opens with.
      this.BlockNameChange(this);
    }
    /// <summary>
    /// Sender is never read, so FormShow can call this directly. The same test sets all three
    /// controls: an empty BlockName disables DownURLText, DownURL and Skip, and any text such as
    /// "intro" enables them.
    /// </summary>
    public void BlockNameChange (object Sender)
    {
      // CompareStrings compares the text with the empty string, and a nonzero result means the name has text.
      this.DownURLText.Enabled =   Borland.Delphi.System.Unit.CompareStrings(this.BlockName.Text, "") != 0;
      this.DownURL.Enabled =   Borland.Delphi.System.Unit.CompareStrings(this.BlockName.Text, "") != 0;
      this.Skip.Enabled =   Borland.Delphi.System.Unit.CompareStrings(this.BlockName.Text, "") != 0;
    }
        static TscrWebMediaBlock()
        {
            // Runs the Unit type's static constructor ahead of any use of this form.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    public TscrWebMediaBlock (System.ComponentModel.Component AOwner)
          : base (AOwner)
        {
        }
        /// <summary>
        /// Dummy and Kind default to 0 and wf.wfNormal and go unchanged to TForm's matching
        /// constructor.
        /// </summary>
        public TscrWebMediaBlock (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
          : base (AOwner, Dummy, Kind)
        {
        }
    [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new class Meta : TForm.Meta
        {
      /// <summary>
      /// One shared metaclass object holding this form's type handle and its TForm parent link.
      /// </summary>
      public static Meta Instance = new Meta();
          public Meta()
        {
          FInstanceTypeHandle = typeof(TscrWebMediaBlock).TypeHandle;
          FClassParent = TForm.Meta.Instance;
        }
          static Meta()
        {
          // First use of Meta also runs the form's static constructor, and through it Unit's.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TscrWebMediaBlock).TypeHandle);
        }
          public override System.Object Create (System.ComponentModel.Component AOwner)
        {
          // Create and CreateNew pick the owner-only or the three-argument constructor to match
          // the request.
          return new TscrWebMediaBlock(AOwner);
        }
        public override System.Object CreateNew (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
        {
          return new TscrWebMediaBlock(AOwner, Dummy, Kind);
        }
        }
  }
}
