/*
 * Form shown after the downloaded setup files fail to extract, offering two radio buttons:
 * Download, to fetch the files again, and Extract, to retry extraction. FormShow fills its title,
 * label, choices and buttons from uTrans (dlg10 to dlg16) each time it is shown.
 */
using System.ComponentModel;

namespace uRetryExtract
{
    /// <summary>
    /// Dialog for selecting download or extract option for media operations, with localized UI labels.
    /// </summary>
    public class TmiaExtract : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.ExtCtrls.TImage Image1;
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public Borland.Vcl.StdCtrls.TRadioButton Download;
        public Borland.Vcl.StdCtrls.TRadioButton Extract;
        public Borland.Vcl.StdCtrls.TLabel Label4;
        public Borland.Vcl.ExtCtrls.TImage Image2;
        /// <summary>
        /// Runs on every showing, so texts changed in uTrans appear the next time the form opens.
        /// </summary>
        public void FormShow(object Sender)
        {
            Caption = uTrans.Unit.dlg10;
            Label1.Caption = uTrans.Unit.dlg11;
            Download.Caption = uTrans.Unit.dlg12;
            Extract.Caption = uTrans.Unit.dlg13;
            Label4.Caption = uTrans.Unit.dlg14;
            BitBtn1.Caption = uTrans.Unit.dlg15;
            BitBtn2.Caption = uTrans.Unit.dlg16;
        }
        public TmiaExtract(Component AOwner) : base(AOwner)
        {
        }
    }
}
