/*
 * Fills the add-watch dialog's variable combo each time the form is shown, with each distinct name
 * taken from qualara.Unit.SetVariable. Names differing only in case are added once, with the first
 * spelling found.
 */
using System.ComponentModel;

namespace maddwatch
{
    /// <summary>
    /// Dialog for adding a new variable to the watch list, with a dropdown for variable selection.
    /// </summary>
    public class TAddWatch : Borland.Vcl.Forms.TForm
    {
        public Borland.Vcl.StdCtrls.TLabel Label1;
        public Borland.Vcl.StdCtrls.TComboBox Variable;
        public Borland.Vcl.Buttons.TBitBtn BitBtn1;
        public Borland.Vcl.Buttons.TBitBtn BitBtn2;
        public void FormShow(object Sender)
        {
            Variable.SetFocus();
            Variable.Items.Clear();
            Borland.Vcl.Classes.TStringList Seen = new Borland.Vcl.Classes.TStringList();
            // SetVariable is read as groups of three lines, and only the second line of each group
            // is used: a = 2, 5, 8 read indices 1, 4, 7.
            for (int a = 1, b = qualara.Unit.SetVariable.Count; a <= b; ++a)
            {
                if (a % 3 == 2 && Seen.IndexOf(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(a - 1))) == -1)
                {
                    Variable.Items.Add(qualara.Unit.SetVariable.get_Strings(a - 1));
                    // Seen holds lower-case copies, so "Path" after "path" is skipped.
                    Seen.Add(Borland.Vcl.SysUtils.Unit.LowerCase(qualara.Unit.SetVariable.get_Strings(a - 1)));
                }
            }
            Seen.Free();
            // Clearing the text leaves no name from an earlier showing in the box.
            Variable.Text = "";
        }
        public TAddWatch(Component AOwner) : base(AOwner)
        {
        }
    }
}
