/*
 * Lets the user pick one file already assigned to the wizard: the folder tree and the feature
 * combo filter the rows of mwizard.Unit.slFiles, and the matching paths are listed with their
 * shell icons. FormShow fills the combo, picks a start folder and feature and clears
 * BrowseSelectedFile. OKClick or a double-click then stores the chosen path there for the caller
 * to read, and a timer keeps OK enabled only while exactly one file is selected.
 */
using Borland.Vcl.Buttons;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;

namespace mwizardbrowse
{
    public class TWizardBrowse : TForm
    {
        public TTreeView Folders;
        public TListView Files;
        public TComboBoxEx FilesFeatures;
        public TBitBtn OK;
        public TBitBtn Cancel;
        public TImageList FileImages;
        public TImageList FeatureImages;
        public TTimer Timer;
        public void FormCreate(object Sender)
        {
            this.Files.SmallImages = new Borland.Vcl.Controls.TImageList(this);
            Borland.Vcl.ShellAPI._SHFILEINFO fileInfo;
            // The list uses the image handle SHGetFileInfo returns for the same flags AddListItem
            // passes, so the iIcon values AddListItem stores index into this list. ShareImages
            // keeps the form's list from destroying a handle it does not own.
            this.Files.SmallImages.Handle = (int)Borland.Vcl.ShellAPI.Unit.SHGetFileInfo(string.Empty, 0U, out fileInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(Borland.Vcl.ShellAPI._SHFILEINFO)), 16385U);
            this.Files.SmallImages.ShareImages = true;
            this.Timer.Interval = 100U;
            this.Timer.Enabled = true;
        }

        public void FoldersChange(object Sender, TTreeNode Node)
        {
            this.Files.Items.Clear();
            int Count = mwizard.Unit.slFiles.Count;
            int I = 1;
            if (Count < I)
                return;
            int Stop = Count + 1;
            do
            {
                if ((I - 1) % 3 == 0 && Borland.Vcl.SysUtils.Unit.StrToInt(mwizard.Unit.slFiles.get_Strings(I - 1)) == this.FilesFeatures.ItemIndex && Borland.Vcl.SysUtils.Unit.StrToInt(mwizard.Unit.slFiles.get_Strings(I)) == this.Folders.Selected.AbsoluteIndex)
                    mwizard.Unit.AddListItem(mwizard.Unit.slFiles.get_Strings(I + 1), this.Files);
                ++I;
            }
            while (I != Stop);
        }

        public void FilesFeaturesChange(object Sender)
        {
            this.FoldersChange(this, this.Folders.Selected);
        }

        public void FormShow(object Sender)
        {
            mwizard.Unit.MigrateFeatures(mwizard.Unit.Wizard.Features, this.FilesFeatures);
            this.FilesFeatures.ItemIndex = 0;
            // Starts on the fourth folder node, so the tree needs at least four nodes;
            // Expand(true) then opens every level below the root.
            this.Folders.Items[3].Selected = true;
            this.Folders.Items[0].Expand(true);
            this.FilesFeaturesChange(this);
            // Cleared after the list is filled, so a cancelled dialog leaves an empty result.
            Unit.BrowseSelectedFile = string.Empty;
            this.Files.SetFocus();
        }

        public void TimerTimer(object Sender)
        {
            this.Timer.Enabled = false;
            this.OK.Enabled = this.Files.SelCount == 1;
            this.Timer.Enabled = true;
        }

        public void OKClick(object Sender)
        {
            Unit.BrowseSelectedFile = this.Files.Selected.Caption;
        }

        public void FilesDblClick(object Sender)
        {
            // Applies the single-selection rule the timer applies to OK; setting ModalResult then
            // closes the dialog as OK would.
            if (this.Files.SelCount != 1)
                return;
            this.OKClick(this);
            this.ModalResult = TModalResult.mrOk;
        }

        static TWizardBrowse()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        public TWizardBrowse(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        public TWizardBrowse(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute][System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.Forms.wf.DontCreate)] Borland.Vcl.Forms.wf a)
            : base(AOwner, Dummy, a)
        {
        }

        /// <summary>
        /// Class metadata: Instance is built once in the static constructor, and Create and
        /// CreateNew construct the form through the matching constructors.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class Meta : TForm.Meta
        {
            public static TWizardBrowse.Meta Instance;

            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TWizardBrowse).TypeHandle;
                this.FClassParent = TForm.Meta.Instance;
            }

            static Meta()
            {
                TWizardBrowse.Meta.Instance = new TWizardBrowse.Meta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWizardBrowse).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TWizardBrowse(AOwner);
            }

            public override object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute][System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.Forms.wf.DontCreate)] Borland.Vcl.Forms.wf a)
            {
                return new TWizardBrowse(AOwner, Dummy, a);
            }
        }
    }
}
