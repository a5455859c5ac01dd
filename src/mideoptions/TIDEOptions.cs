/*
 * Editor for the script view's colours and styles: a sample script list is owner-drawn using nine
 * preview fonts kept in the unit's static fields, one per kind of line plus one for line numbers.
 * Picking a sample line or an Element entry keeps both in step and points ActiveFont at that
 * kind's font. The bold, italic, underline and colour controls then change that font in place and
 * repaint the sample. The fonts live from FormCreate to FormDestroy, and the background colour box
 * edits the list's own colour.
 */
using Borland.Vcl.Buttons;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Delphi.System;

namespace mideoptions
{
    public class TIDEOptions : TForm
    {
        public TPageControl PageControl1;
        public TTabSheet TabSheet1;
        public TBitBtn BitBtn1;
        public TBitBtn BitBtn2;
        public TLabel Label1;
        public TFontDialog FontDialog;
        public TPanel Sample;
        public TButton ChangeFont;
        public TTabSheet TabSheet2;
        public TLabel Label2;
        public TComboBox Element;
        public TGroupBox GroupBox1;
        public TCheckBox Bold;
        public TCheckBox Italic;
        public TCheckBox Underline;
        public TLabel Label3;
        public TColorBox Color;
        public TListBox Script;
        public TLabel Label4;
        public TColorBox ColorBack;

        public void ChangeFontClick(object Sender)
        {
            // The dialog opens on the sample panel's current font; on cancel the panel keeps its
            // font.
            this.FontDialog.Font = this.Sample.Font;
            if (!this.FontDialog.Execute())
                return;
            this.Sample.Font = this.FontDialog.Font;
        }

        public void FormShow(object Sender)
        {
            this.ColorBack.Selected = this.Script.Color;
            this.Script.ItemIndex = 0;
            this.ScriptClick(this);
        }

        public void ColorBackChange(object Sender)
        {
            this.Script.Color = this.ColorBack.Selected;
        }

        public void ScriptDrawItem(Borland.Vcl.Controls.TWinControl Control, int Index, Borland.Vcl.Types.TRect Rect, Borland.Vcl.Windows.TOwnerDrawState State)
        {
            // Indent is the text's x offset from the row's left edge; 24 leaves room for the line
            // number drawn at 2, and each open block adds 12.
            int Indent = 24;
            int I = 1;
            // First pass: every line above this one (indices 0 to Index - 1) that starts with IF
            // or WIZARD LOOP adds 12; Pos == 1 means the text begins with the keyword.
            if (Index >= I)
            {
                int Stop = Index + 1;
                do
                {
                    if (Borland.Delphi.System.Unit.Pos("IF", this.Script.Items.get_Strings(I - 1)) == 1 || Borland.Delphi.System.Unit.Pos("WIZARD LOOP", this.Script.Items.get_Strings(I - 1)) == 1)
                        Indent += 12;
                    ++I;
                }
                while (I != Stop);
            }
            // Second pass: every line from 0 up to and including this one that starts with END
            // takes 12 back, but only while Indent is above 24. All additions come first, so this
            // floor applies to the totals. Counting the current line puts an END level with its
            // IF: for IF x, Do, END, row 1 gets 36 and row 2 gets 36 - 12 = 24.
            int LastLine = Index + 1;
            int J = 1;
            if (LastLine >= J)
            {
                int Stop = LastLine + 1;
                do
                {
                    if (Borland.Delphi.System.Unit.Pos("END", this.Script.Items.get_Strings(J - 1)) == 1 && Indent > 24)
                        Indent -= 12;
                    ++J;
                }
                while (J != Stop);
            }
            Borland.Vcl.Graphics.TCanvas canvas = ((Borland.Vcl.StdCtrls.TListBox)Control).Canvas;
            // The row is cleared with the canvas brush, then the one-based line number (Index + 1)
            // is drawn in the line-number font's colour and style.
            canvas.FillRect(Rect);
            canvas.Font.Color = Unit.pxfontLine.Color;
            canvas.Font.Style = Unit.pxfontLine.Style;
            canvas.TextOut(Rect.Left + 2, Rect.Top, Borland.Vcl.SysUtils.Unit.IntToStr(Index + 1));
            canvas.Font.Style = (Borland.Vcl.Graphics.TFontStyles)0;
            // Only the colour and style of each preview font reach the canvas, so every kind of
            // line keeps the canvas's face and size. The first matching prefix wins in the order
            // written, so a line starting with // is a comment whatever follows.
            if (Borland.Delphi.System.Unit.Pos("//", this.Script.Items.get_Strings(Index)) == 1)
            {
                canvas.Font.Color = Unit.pxfontComment.Color;
                canvas.Font.Style = Unit.pxfontComment.Style;
            }
            else if (Borland.Delphi.System.Unit.Pos("CHECK/", this.Script.Items.get_Strings(Index)) == 1)
            {
                canvas.Font.Color = Unit.pxfontPlugIn.Color;
                canvas.Font.Style = Unit.pxfontPlugIn.Style;
            }
            else if (Borland.Delphi.System.Unit.Pos("IF", this.Script.Items.get_Strings(Index)) == 1)
            {
                canvas.Font.Color = Unit.pxfontFlowControl.Color;
                canvas.Font.Style = Unit.pxfontFlowControl.Style;
            }
            else if (Borland.Delphi.System.Unit.Pos("END", this.Script.Items.get_Strings(Index)) == 1)
            {
                // END lines share the flow-control font with IF lines.
                canvas.Font.Color = Unit.pxfontFlowControl.Color;
                canvas.Font.Style = Unit.pxfontFlowControl.Style;
            }
            else if (Borland.Delphi.System.Unit.Pos("APPLY", this.Script.Items.get_Strings(Index)) == 1)
            {
                canvas.Font.Color = Unit.pxfontModifySystem.Color;
                canvas.Font.Style = Unit.pxfontModifySystem.Style;
            }
            else if (Borland.Delphi.System.Unit.Pos("INSTALL FILES", this.Script.Items.get_Strings(Index)) == 1)
            {
                canvas.Font.Color = Unit.pxfontWindowsInstaller.Color;
                canvas.Font.Style = Unit.pxfontWindowsInstaller.Style;
            }
            else if (Borland.Delphi.System.Unit.Pos("[DEFINE WEB MEDIA", this.Script.Items.get_Strings(Index)) == 1)
            {
                canvas.Font.Color = Unit.pxfontDirective.Color;
                canvas.Font.Style = Unit.pxfontDirective.Style;
                // Directive and label lines are drawn at the left margin whatever their nesting,
                // because this reset discards the computed indent.
                Indent = 24;
            }
            else if (Borland.Delphi.System.Unit.Pos("LABEL: ", this.Script.Items.get_Strings(Index)) == 1)
            {
                canvas.Font.Color = Unit.pxfontLabel.Color;
                canvas.Font.Style = Unit.pxfontLabel.Style;
                Indent = 24;
            }
            else
            {
                canvas.Font.Color = Unit.pxfontStatement.Color;
                canvas.Font.Style = Unit.pxfontStatement.Style;
            }
            // The text comes from the control passed in and is placed Indent units right of the
            // row's left edge.
            canvas.TextOut(Rect.Left + Indent, Rect.Top, ((Borland.Vcl.StdCtrls.TListBox)Control).Items.get_Strings(Index));
        }

        public void ElementChange(object Sender)
        {
            // Element entry to sample line; read with ScriptClick and ReflectSelection, the
            // entries are 0 comment, 1 statement, 2 label, 3 flow control, 4 directive, 5 plug-in,
            // 6 Windows Installer and 7 modify-system. Any other index leaves the sample selection
            // unchanged.
            switch (this.Element.ItemIndex)
            {
                case 0:
                    this.Script.ItemIndex = 0;
                    break;
                case 1:
                    this.Script.ItemIndex = 8;
                    break;
                case 2:
                    this.Script.ItemIndex = 7;
                    break;
                case 3:
                    this.Script.ItemIndex = 1;
                    break;
                case 4:
                    this.Script.ItemIndex = 3;
                    break;
                case 5:
                    this.Script.ItemIndex = 2;
                    break;
                case 6:
                    this.Script.ItemIndex = 4;
                    break;
                case 7:
                    this.Script.ItemIndex = 5;
                    break;
            }
            // ScriptClick maps the line back, which returns the same Element entry for 0 to 7, and
            // then reloads the style controls.
            this.ScriptClick(this);
        }

        public void ScriptClick(object Sender)
        {
            switch (this.Script.ItemIndex)
            {
                case 0:
                    this.Element.ItemIndex = 0;
                    break;
                case 1:
                    this.Element.ItemIndex = 3;
                    break;
                case 2:
                    this.Element.ItemIndex = 5;
                    break;
                case 3:
                    this.Element.ItemIndex = 4;
                    break;
                case 4:
                    this.Element.ItemIndex = 6;
                    break;
                case 5:
                    this.Element.ItemIndex = 7;
                    break;
                case 6:
                    this.Element.ItemIndex = 3;
                    break;
                case 7:
                    this.Element.ItemIndex = 2;
                    break;
                case 8:
                    this.Element.ItemIndex = 1;
                    break;
            }
            this.ReflectSelection();
        }

        public void BoldClick(object Sender)
        {
            // ActiveFont is one of the preview fonts itself, so this changes that kind's font
            // directly. -2 has every bit set but the lowest, so the AND clears only that bit and
            // keeps the other styles; Refresh repaints through ScriptDrawItem.
            if (this.Bold.Checked)
                Unit.ActiveFont.Style = Unit.ActiveFont.Style | Borland.Vcl.Graphics.TFontStyles.fsBold;
            else
                Unit.ActiveFont.Style = (Borland.Vcl.Graphics.TFontStyles)((int)Unit.ActiveFont.Style & -2);
            this.Script.Refresh();
        }

        public void ItalicClick(object Sender)
        {
            // -3 keeps every bit but the second.
            if (this.Italic.Checked)
                Unit.ActiveFont.Style = Unit.ActiveFont.Style | Borland.Vcl.Graphics.TFontStyles.fsItalic;
            else
                Unit.ActiveFont.Style = (Borland.Vcl.Graphics.TFontStyles)((int)Unit.ActiveFont.Style & -3);
            this.Script.Refresh();
        }

        public void UnderlineClick(object Sender)
        {
            // -5 keeps every bit but the third.
            if (this.Underline.Checked)
                Unit.ActiveFont.Style = Unit.ActiveFont.Style | Borland.Vcl.Graphics.TFontStyles.fsUnderline;
            else
                Unit.ActiveFont.Style = (Borland.Vcl.Graphics.TFontStyles)((int)Unit.ActiveFont.Style & -5);
            this.Script.Refresh();
        }

        public void ColorChange(object Sender)
        {
            Unit.ActiveFont.Color = this.Color.Selected;
            this.Script.Refresh();
        }

        public void FormCreate(object Sender)
        {
            // The nine preview fonts are created with the form and freed in FormDestroy; in this
            // form ActiveFont only points at one of them and is never created or freed itself.
            Unit.pxfontComment = new Borland.Vcl.Graphics.TFont();
            Unit.pxfontStatement = new Borland.Vcl.Graphics.TFont();
            Unit.pxfontLabel = new Borland.Vcl.Graphics.TFont();
            Unit.pxfontFlowControl = new Borland.Vcl.Graphics.TFont();
            Unit.pxfontDirective = new Borland.Vcl.Graphics.TFont();
            Unit.pxfontPlugIn = new Borland.Vcl.Graphics.TFont();
            Unit.pxfontWindowsInstaller = new Borland.Vcl.Graphics.TFont();
            Unit.pxfontModifySystem = new Borland.Vcl.Graphics.TFont();
            Unit.pxfontLine = new Borland.Vcl.Graphics.TFont();
        }

        public void FormDestroy(object Sender)
        {
            // After these frees the unit's fields still refer to the released fonts, so nothing
            // may draw with or read them once the form is gone.
            Unit.pxfontComment.Free();
            Unit.pxfontStatement.Free();
            Unit.pxfontLabel.Free();
            Unit.pxfontFlowControl.Free();
            Unit.pxfontDirective.Free();
            Unit.pxfontPlugIn.Free();
            Unit.pxfontWindowsInstaller.Free();
            Unit.pxfontModifySystem.Free();
            Unit.pxfontLine.Free();
        }

        public void ReflectSelection()
        {
            // Picks the font the chosen sample line is drawn with; if no case matches, ActiveFont
            // stays on its previous font.
            switch (this.Script.ItemIndex)
            {
                case 0:
                    Unit.ActiveFont = Unit.pxfontComment;
                    break;
                case 1:
                    Unit.ActiveFont = Unit.pxfontFlowControl;
                    break;
                case 2:
                    Unit.ActiveFont = Unit.pxfontPlugIn;
                    break;
                case 3:
                    Unit.ActiveFont = Unit.pxfontDirective;
                    break;
                case 4:
                    Unit.ActiveFont = Unit.pxfontWindowsInstaller;
                    break;
                case 5:
                    Unit.ActiveFont = Unit.pxfontModifySystem;
                    break;
                case 6:
                    Unit.ActiveFont = Unit.pxfontFlowControl;
                    break;
                case 7:
                    Unit.ActiveFont = Unit.pxfontLabel;
                    break;
                case 8:
                    Unit.ActiveFont = Unit.pxfontStatement;
                    break;
            }
            // The controls are loaded from the font so they show its current state; each box is
            // checked when its style bit is set.
            this.Color.Selected = Unit.ActiveFont.Color;
            this.Bold.Checked = (Unit.ActiveFont.Style & Borland.Vcl.Graphics.TFontStyles.fsBold) != 0;
            this.Italic.Checked = (Unit.ActiveFont.Style & Borland.Vcl.Graphics.TFontStyles.fsItalic) != 0;
            this.Underline.Checked = (Unit.ActiveFont.Style & Borland.Vcl.Graphics.TFontStyles.fsUnderline) != 0;
        }

        static TIDEOptions()
        {
            // Forces the unit class's static initialization before the form type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        public TIDEOptions(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// Passes Dummy and the creation flag on to the matching base constructor; CreateNew below
        /// calls this one.
        /// </summary>
        public TIDEOptions(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute][System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.Forms.wf.DontCreate)] Borland.Vcl.Forms.wf a)
            : base(AOwner, Dummy, a)
        {
        }

        /// <summary>
        /// Class-reference object through which the framework creates this form by type; Create and
        /// CreateNew forward to the two constructors.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class Meta : TForm.Meta
        {
            public static TIDEOptions.Meta Instance;

            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TIDEOptions).TypeHandle;
                this.FClassParent = TForm.Meta.Instance;
            }

            static Meta()
            {
                // The single Instance is built when Meta is first initialized, and then the form's
                // own static constructor runs too.
                TIDEOptions.Meta.Instance = new TIDEOptions.Meta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIDEOptions).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIDEOptions(AOwner);
            }

            public override object CreateNew(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute][System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.Forms.wf.DontCreate)] Borland.Vcl.Forms.wf a)
            {
                return new TIDEOptions(AOwner, Dummy, a);
            }
        }
    }
}
