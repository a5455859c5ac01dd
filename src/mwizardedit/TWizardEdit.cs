/*
 * Edits one value as a name, data text and a word check box, with focus starting on the data
 * field. The check box cannot stay checked while the name is empty: clearing the name unchecks it,
 * and checking it with no name is undone at once.
 */
using Borland.Vcl.Buttons;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;

namespace mwizardedit
{
    public class TWizardEdit : TForm
    {
        public TLabel Label1;
        public TLabel Label2;
        public TEdit ValueName;
        public TEdit ValueData;
        public TBitBtn BitBtn1;
        public TBitBtn BitBtn2;
        public TCheckBox ValueWord;

        public void FormShow(object Sender)
        {
            this.ValueData.SetFocus();
        }

        /// <summary>
        /// Both handlers keep the same rule, one when the name changes and one when the box is
        /// clicked, so the order of the user's edits does not matter.
        /// </summary>
        public void ValueNameChange(object Sender)
        {
            if (string.IsNullOrEmpty(this.ValueName.Text))
                this.ValueWord.Checked = false;
        }

        public void ValueWordClick(object Sender)
        {
            if (string.IsNullOrEmpty(this.ValueName.Text))
                this.ValueWord.Checked = false;
        }

        /// <summary>
        /// Runs mwizardedit.Unit's static initialiser before the form type is first used.
        /// </summary>
        static TWizardEdit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        public TWizardEdit(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// Passes Dummy and a through to the TForm constructor of the same shape; Meta.CreateNew
        /// calls it.
        /// </summary>
        public TWizardEdit(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute][System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.Forms.wf.DontCreate)] Borland.Vcl.Forms.wf a)
            : base(AOwner, Dummy, a)
        {
        }

        /// <summary>
        /// Class metadata: the static constructor builds Instance once, and Create and CreateNew
        /// build forms through the matching constructors.
        /// </summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class Meta : TForm.Meta
        {
            public static TWizardEdit.Meta Instance;

            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TWizardEdit).TypeHandle;
                this.FClassParent = TForm.Meta.Instance;
            }

            static Meta()
            {
                TWizardEdit.Meta.Instance = new TWizardEdit.Meta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWizardEdit).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TWizardEdit(AOwner);
            }

            public override object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute][System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.Forms.wf.DontCreate)] Borland.Vcl.Forms.wf a)
            {
                return new TWizardEdit(AOwner, Dummy, a);
            }
        }
    }
}
