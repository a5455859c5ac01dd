/*
 * A dialog form that offers Section, Key and FileName edit fields and a Variable combo box whose
 * drop-down list is rebuilt each time the form is shown. FormShow fills that list from the shared
 * qualara.Unit.SetVariable list. It reads that list as groups of three and takes the second entry
 * of each group. It skips any name already added when compared in lower case, and it puts back
 * whatever the user had typed. The nested Meta class lets the form be built by type through either
 * constructor.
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
namespace mscrgetinifile
{
  public class TscrGetIniFile: TForm
  {
    public TLabel Label3;
    public TLabel Label4;
    public TLabel Label6;
    public TEdit Section;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public TEdit Key;
    public TEdit FileName;
    public TLabel Label1;
    public TComboBox Variable;
    public void FormShow (object Sender)
    {
      int I = 0;
      string LVariable = "";
      TStringList lData = null;
      LVariable =  this.Variable.Text;
      this.Variable.SetFocus();
      this.Variable.Items.Clear();
      lData = new TStringList();
      // With 1-based I, the test I % 3 == 2 picks zero-based positions 1, 4, 7 and so on; with
      // Count 6 the loop visits I = 1 to 6 and takes positions 1 and 4.
      int loopEnd = qualara.Unit.SetVariable.Count;
      I = 1;
      if (loopEnd >= I)
      {
        loopEnd++;
        do {
            // lData holds the lower-cased names already added, so "Name" at position 1 and "NAME"
            // at position 4 yield one item, spelled as first seen.
            if (I % 3 == 2 && lData.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(I - 1))) == -1)
            {
              this.Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(I - 1));
              lData.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(I - 1)));
            }
            I++;
        } while (I != loopEnd);
      }
      // lData only serves the duplicate check and is freed once the list is built.
      lData.Free();
      // Restores the text read before the items were cleared, so reopening the dialog keeps the
      // user's entry.
      this.Variable.Text = LVariable;
    }
        static TscrGetIniFile()
        {
            // Forces the static constructor of the namespace's Unit type to run before this form's
            // own static setup completes.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    public TscrGetIniFile (System.ComponentModel.Component AOwner)
          : base (AOwner)
        {
        }
        public TscrGetIniFile (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
          : base (AOwner, Dummy, Kind)
        {
        }
    [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new class Meta : TForm.Meta
        {
      /// <summary>
      /// A single shared metaclass object, whose constructor records the form's type handle and
      /// links TForm.Meta.Instance as its parent.
      /// </summary>
      public static Meta Instance = new Meta();
          public Meta()
        {
          FInstanceTypeHandle = typeof(TscrGetIniFile).TypeHandle;
          FClassParent = TForm.Meta.Instance;
        }
          static Meta()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TscrGetIniFile).TypeHandle);
        }
          public override System.Object Create (System.ComponentModel.Component AOwner)
        {
          return new TscrGetIniFile(AOwner);
        }
        public override System.Object CreateNew (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
        {
          return new TscrGetIniFile(AOwner, Dummy, Kind);
        }
        }
  }
}
