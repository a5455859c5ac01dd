/*
 * Lets the user name a layout to save, offering the base names of the .mil files in the program's
 * folder as choices. The list is rebuilt each time the form shows, while any name already typed is
 * kept.
 */
using System.ComponentModel;

namespace msavelayout
{
    /// <summary>
    /// Dialog for entering a layout name to save UI layout, with a dropdown for existing layouts.
    /// </summary>
    public class TSaveLayout : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.StdCtrls.TComboBox Layout;
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public void FormShow(object Sender)
        {
            // The typed name is saved before Items.Clear and put back after the list is refilled,
            // so it survives the rebuild.
            string Typed = Layout.Text;
            Layout.Items.Clear();
            Borland.Vcl.Classes.TStringList Files = mUtils.Unit.FindAllFilesEx(mUtils.Unit.EXEDIR + "*.mil", false, false);
            for (int a = 1, b = Files.Count; a <= b; ++a)
                Layout.Items.Add(mUtils.Unit.ExtractFileNameOnly(Files.get_Strings(a - 1)));
            Files.Free();
            Layout.Text = Typed;
        }
        public TSaveLayout(Component AOwner) : base(AOwner)
        {
        }
    }
}
