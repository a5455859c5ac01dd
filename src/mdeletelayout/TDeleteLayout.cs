/*
 * Dialog that, each time it is shown, lists the .mil files in the program's folder by bare file
 * name and puts the focus on that list.
 */
using System.ComponentModel;

namespace mdeletelayout
{
    /// <summary>
    /// Dialog for selecting and deleting layout files.
    /// </summary>
    public class TDeleteLayout : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.StdCtrls.TListBox Layout;
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public void FormShow(object Sender)
        {
            Layout.Items.Clear();
            // The found list is freed here once its names are copied; the one-based loop reads
            // index a - 1.
            Borland.Vcl.Classes.TStringList Files = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "*.mil", false, false);
            for (int a = 1, b = Files.Count; a <= b; ++a)
                Layout.Items.Add(mUtils.Unit.ExtractFileNameOnly(Files.get_Strings(a - 1)));   
            Files.Free();
            Layout.SetFocus();
        }
        public TDeleteLayout(Component AOwner) : base(AOwner)
        {
        }
    }
}
