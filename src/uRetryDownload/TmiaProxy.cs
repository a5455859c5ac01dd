/*
 * Form that asks for a proxy server and port after the setup files fail to download. Each time it
 * is shown, FormShow replaces its title, labels and button captions with the texts held in uTrans
 * (dlg2 to dlg9), so any change to those texts shows the next time the form appears. The Server
 * and Port edits hold what the user types.
 */
using System.ComponentModel;

namespace uRetryDownload
{
    /// <summary>
    /// Dialog for entering proxy server settings for media download, with localized UI labels.
    /// </summary>
    public class TmiaProxy : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public Borland.Vcl.ExtCtrls.TImage Image1;
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.StdCtrls.TGroupBox GroupBox1;
        public Borland.Vcl.StdCtrls.TLabel Label2;
        public Borland.Vcl.StdCtrls.TEdit Server;
        public Borland.Vcl.StdCtrls.TLabel Label3;
        public Borland.Vcl.StdCtrls.TEdit Port;
        public Borland.Vcl.ExtCtrls.TImage Image2;
        public Borland.Vcl.StdCtrls.TLabel Label4;
        /// <summary>
        /// Every caption is set on each showing, so each control field used here must already hold
        /// its control; a null field would throw here.
        /// </summary>
        public void FormShow(object Sender)
        {
            Caption = uTrans.Unit.dlg2;
            Label1.Caption = uTrans.Unit.dlg3;
            GroupBox1.Caption = uTrans.Unit.dlg4;
            Label2.Caption = uTrans.Unit.dlg5;
            Label3.Caption = uTrans.Unit.dlg6;
            Label4.Caption = uTrans.Unit.dlg7;
            BitBtn1.Caption = uTrans.Unit.dlg8;
            BitBtn2.Caption = uTrans.Unit.dlg9;
        }
        public TmiaProxy(Component AOwner) : base(AOwner)
        {
        }
    }
}
