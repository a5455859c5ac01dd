/*
 * A dialog form with a Text edit field and two combo boxes, Variable and Value, whose lists are
 * rebuilt each time the form is shown. FormShow first puts the focus in Text and then fills
 * Variable and Value from the same shared qualara.Unit.SetVariable list. For each combo it uses
 * the same selection and duplicate rule, so both offer identical names. Each combo keeps the text
 * the user had typed before its list was rebuilt. The nested Meta class lets the form be created
 * by type.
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
namespace mscrreadtext
{
  public class TscrReadText: TForm
  {
    public TLabel Label1;
    public TEdit Text;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public TLabel Label5;
    public TComboBox Variable;
    public TLabel Label2;
    public TComboBox Value;
    public void FormShow (object Sender)
    {
      // Focus goes to Text rather than to either combo, even though both combos are rebuilt
      // afterwards.
      this.Text.SetFocus();
      int I = 0;
      string LVariable = "";
      TStringList lData = null;
      LVariable =  this.Variable.Text;
      this.Variable.Items.Clear();
      lData = new TStringList();
      // With 1-based I, I % 3 == 2 selects zero-based positions 1, 4, 7 and so on; Count 7 visits
      // I = 1 to 7 and takes positions 1 and 4.
      int variableLoopEnd = qualara.Unit.SetVariable.Count;
      I = 1;
      if (variableLoopEnd >= I)
      {
        variableLoopEnd++;
        do {
            // lData keeps lower-cased names already added, so a name repeated with different case
            // appears once, spelled as first seen.
            if (I % 3 == 2 && lData.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(I - 1))) == -1)
            {
              this.Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(I - 1));
              lData.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(I - 1)));
            }
            I++;
        } while (I != variableLoopEnd);
      }
      // The first lookup list is freed here, so a fresh one is built for Value.
      lData.Free();
      this.Variable.Text = LVariable;
      // LVariable is reused to hold Value's typed text now that Variable's has been restored.
      LVariable =  this.Value.Text;
      this.Value.Items.Clear();
      lData = new TStringList();
      // The same walk over SetVariable as above, so Value ends up with exactly the names given to
      // Variable.
      int valueLoopEnd = qualara.Unit.SetVariable.Count;
      I = 1;
      if (valueLoopEnd >= I)
      {
        valueLoopEnd++;
        do {
            if (I % 3 == 2 && lData.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(I - 1)))== -1)
            {
              this.Value.Items.Add(qualara.Unit.SetVariable.get_Strings(I - 1));
              lData.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(I - 1)));
            }
            I++;
        } while (I != valueLoopEnd);
      }
      lData.Free();
      // Puts back the text Value held before its items were cleared.
      this.Value.Text = LVariable;
    }
        static TscrReadText()
        {
            // Forces the Unit type's static constructor to run before this form's static setup
            // completes.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    public TscrReadText (System.ComponentModel.Component AOwner)
          : base (AOwner)
        {
        }
        public TscrReadText (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
          : base (AOwner, Dummy, Kind)
        {
        }
    [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new class Meta : TForm.Meta
        {
      /// <summary>
      /// Shared metaclass object whose constructor records this form's type handle and the TForm
      /// parent link.
      /// </summary>
      public static Meta Instance = new Meta();
          public Meta()
        {
          FInstanceTypeHandle = typeof(TscrReadText).TypeHandle;
          FClassParent = TForm.Meta.Instance;
        }
          static Meta()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TscrReadText).TypeHandle);
        }
          public override System.Object Create (System.ComponentModel.Component AOwner)
        {
          return new TscrReadText(AOwner);
        }
        public override System.Object CreateNew (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
        {
          return new TscrReadText(AOwner, Dummy, Kind);
        }
        }
  }
}
