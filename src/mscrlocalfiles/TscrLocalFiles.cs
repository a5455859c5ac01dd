/*
 * A dialog form with four edit fields, SourceFolder, SourceFiles, TargetFolder and TargetFiles,
 * plus CopyFiles and MoveFiles radio buttons and two BitBtn buttons. No code here reads or checks
 * these controls; FormShow only places the focus in SourceFolder when the form is shown. The
 * static constructor triggers the Unit type's static setup. The nested Meta class registers the
 * form with TForm.Meta as parent and builds it through either constructor.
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
namespace mscrlocalfiles
{
  public class TscrLocalFiles: TForm
  {
    public TLabel Label1;
    public TEdit SourceFolder;
    public TLabel Label2;
    public TEdit SourceFiles;
    public TLabel Label3;
    public TEdit TargetFolder;
    public TLabel Label4;
    public TEdit TargetFiles;
    public TBitBtn BitBtn1;
    public TBitBtn BitBtn2;
    public TRadioButton CopyFiles;
    public TRadioButton MoveFiles;
    public void FormShow (object Sender)
    {
      this.SourceFolder.SetFocus();
    }
        static TscrLocalFiles()
        {
            // Makes the Unit type's static constructor run before this form is set up.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    public TscrLocalFiles (System.ComponentModel.Component AOwner)
          : base (AOwner)
        {
        }
        /// <summary>
        /// Dummy and Kind default to 0 and wf.wfNormal and go unchanged to TForm's matching
        /// constructor.
        /// </summary>
        public TscrLocalFiles (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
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
          FInstanceTypeHandle = typeof(TscrLocalFiles).TypeHandle;
          FClassParent = TForm.Meta.Instance;
        }
          static Meta()
        {
          // Any first use of Meta also runs the form's static constructor, so Unit's setup happens
          // even when the form is created only by type.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TscrLocalFiles).TypeHandle);
        }
          public override System.Object Create (System.ComponentModel.Component AOwner)
        {
          return new TscrLocalFiles(AOwner);
        }
        public override System.Object CreateNew (System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(wf.wfNormal)] wf Kind)
        {
          return new TscrLocalFiles(AOwner, Dummy, Kind);
        }
        }
  }
}
