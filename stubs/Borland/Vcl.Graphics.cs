// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.Graphics): colours, fonts, brushes, the
// canvas and pictures, drawn with System.Drawing.
namespace Borland.Vcl.Graphics
{
    using System;
    using System.Drawing;

    /// <summary>RGB as $00BBGGRR; negative values are the system colours.</summary>
    public enum TColor
    {
        clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080,
        clNavy = 0x800000, clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080,
        clSilver = 0xC0C0C0, clRed = 0x0000FF, clLime = 0x00FF00, clYellow = 0x00FFFF,
        clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00, clWhite = 0xFFFFFF,
        clMoneyGreen = 0xC0DCC0, clSkyBlue = 0xF0CAA6, clCream = 0xF0FBFF, clMedGray = 0xA4A0A0,
        clNone = 0x1FFFFFFF, clDefault = 0x20000000,
        clScrollBar = -16777216, clBackground = -16777215, clActiveCaption = -16777214,
        clInactiveCaption = -16777213, clMenu = -16777212, clWindow = -16777211,
        clWindowFrame = -16777210, clMenuText = -16777209, clWindowText = -16777208,
        clCaptionText = -16777207, clActiveBorder = -16777206, clInactiveBorder = -16777205,
        clAppWorkSpace = -16777204, clHighlight = -16777203, clHighlightText = -16777202,
        clBtnFace = -16777201, clBtnShadow = -16777200, clGrayText = -16777199,
        clBtnText = -16777198, clInactiveCaptionText = -16777197, clBtnHighlight = -16777196,
        cl3DDkShadow = -16777195, cl3DLight = -16777194, clInfoText = -16777193, clInfoBk = -16777192,
    }

    [Flags]
    public enum TFontStyles { fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8 }

    public enum TBrushStyle { bsSolid, bsClear }

    public class TFont
    {
        TColor color = TColor.clWindowText;
        TFontStyles style;
        string name = "Tahoma";
        int size = 8;

        public event Action Changed;
        public TFont() { }

        public TColor Color { get => color; set { color = value; Changed?.Invoke(); } }
        public TFontStyles Style { get => style; set { style = value; Changed?.Invoke(); } }
        public string Name { get => name; set { name = value; Changed?.Invoke(); } }
        public int Size { get => size; set { size = value; Changed?.Invoke(); } }

        /// <summary>Negative heights are character heights in pixels, as Delphi stores them.</summary>
        public int Height { get => -size * 96 / 72; set { size = Math.Abs(value) * 72 / 96; Changed?.Invoke(); } }
        /// <summary>
        /// Setting it raises no Changed and ToFont ignores it; in the VCL a new Charset fires
        /// OnChange.
        /// </summary>
        public int Charset { get; set; }

        public void Assign(TFont Source)
        {
            // Charset is not copied here, unlike the VCL's Assign, which copies it with the rest
            // of the font.
            color = Source.color; style = Source.style; name = Source.name; size = Source.size;
            Changed?.Invoke();
        }

        public Font ToFont()
        {
            var fs = FontStyle.Regular;
            if ((style & TFontStyles.fsBold) != 0) fs |= FontStyle.Bold;
            if ((style & TFontStyles.fsItalic) != 0) fs |= FontStyle.Italic;
            if ((style & TFontStyles.fsUnderline) != 0) fs |= FontStyle.Underline;
            if ((style & TFontStyles.fsStrikeOut) != 0) fs |= FontStyle.Strikeout;
            return new Font(name, size, fs);
        }

        public void FromFont(Font f)
        {
            name = f.Name;
            size = (int)Math.Round(f.SizeInPoints);
            style = (f.Bold ? TFontStyles.fsBold : 0) | (f.Italic ? TFontStyles.fsItalic : 0)
                  | (f.Underline ? TFontStyles.fsUnderline : 0) | (f.Strikeout ? TFontStyles.fsStrikeOut : 0);
            Changed?.Invoke();
        }

        /// <summary>
        /// Does nothing here; in the VCL Free releases the font.
        /// </summary>
        public void Free() { }
    }

    public class TBrush
    {
        public TColor Color = TColor.clWhite;
        public TBrushStyle Style;
    }

    public class TPen
    {
        public TColor Color = TColor.clBlack;
    }

    /// <summary>Drawing surface of a control, valid while the control paints or measures.</summary>
    public class TCanvas
    {
        public readonly TFont Font = new TFont();
        public readonly TBrush Brush = new TBrush();
        public readonly TPen Pen = new TPen();
        public System.Drawing.Graphics Graphics;
        public Func<System.Drawing.Graphics> GraphicsSource;

        System.Drawing.Graphics G() => Graphics ?? (Graphics = GraphicsSource?.Invoke());

        static System.Drawing.Rectangle R(Types.TRect r) => System.Drawing.Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);

        public void FillRect(Types.TRect Rect)
        {
            if (Brush.Style == TBrushStyle.bsClear) return;
            using (var b = new SolidBrush(Unit.ToColor(Brush.Color))) G().FillRectangle(b, R(Rect));
        }

        public void FrameRect(Types.TRect Rect)
        {
            using (var p = new Pen(Unit.ToColor(Brush.Color))) G().DrawRectangle(p, Rect.Left, Rect.Top, Rect.Right - Rect.Left - 1, Rect.Bottom - Rect.Top - 1);
        }

        public void Rectangle(int X1, int Y1, int X2, int Y2)
        {
            // Fills even when Brush.Style is bsClear; the VCL leaves the inside unpainted with a
            // clear brush.
            using (var b = new SolidBrush(Unit.ToColor(Brush.Color))) G().FillRectangle(b, X1, Y1, X2 - X1, Y2 - Y1);
            using (var p = new Pen(Unit.ToColor(Pen.Color))) G().DrawRectangle(p, X1, Y1, X2 - X1 - 1, Y2 - Y1 - 1);
        }

        /// <summary>Draws the text with its cell's top left at (X, Y), unclipped: the framework's measured box would cut off underscores.</summary>
        public void TextOut(int X, int Y, string Text)
        {
            // The text cell is not filled with Brush.Color; the VCL paints it in the brush colour
            // unless Brush.Style is bsClear.
            using (var f = Font.ToFont())
                System.Windows.Forms.TextRenderer.DrawText(G(), Text ?? "", f, new Point(X, Y), Unit.ToColor(Font.Color), System.Windows.Forms.TextFormatFlags.NoPrefix | System.Windows.Forms.TextFormatFlags.NoClipping);
        }

        public void TextRect(Types.TRect Rect, int X, int Y, string Text)
        {
            var clip = G().Clip;
            G().SetClip(R(Rect));
            TextOut(X, Y, Text);
            G().Clip = clip;
        }

        public int TextWidth(string Text)
        {
            using (var f = Font.ToFont())
                return System.Windows.Forms.TextRenderer.MeasureText(Text ?? "", f, Size.Empty, System.Windows.Forms.TextFormatFlags.NoPrefix | System.Windows.Forms.TextFormatFlags.NoPadding).Width;
        }

        public int TextHeight(string Text)
        {
            using (var f = Font.ToFont())
                return System.Windows.Forms.TextRenderer.MeasureText(Text ?? "", f).Height;
        }
    }

    public class TBitmap
    {
        public Image Image;
        public event Action Changed;

        public void LoadFromFile(string FileName)
        {
            using (var s = System.IO.File.OpenRead(FileName)) Image = new Bitmap(Image.FromStream(s));
            Changed?.Invoke();
        }
    }

    public class TPicture
    {
        public readonly TBitmap Bitmap = new TBitmap();
        /// <summary>
        /// Any file goes to the bitmap; the VCL picks the graphic class by the file's extension.
        /// </summary>
        public void LoadFromFile(string FileName) => Bitmap.LoadFromFile(FileName);
    }

    public static class Unit
    {
        public const TColor clRed = TColor.clRed;

        static readonly KnownColor[] system =
        {
            KnownColor.ScrollBar, KnownColor.Desktop, KnownColor.ActiveCaption, KnownColor.InactiveCaption,
            KnownColor.Menu, KnownColor.Window, KnownColor.WindowFrame, KnownColor.MenuText, KnownColor.WindowText,
            KnownColor.ActiveCaptionText, KnownColor.ActiveBorder, KnownColor.InactiveBorder, KnownColor.AppWorkspace,
            KnownColor.Highlight, KnownColor.HighlightText, KnownColor.Control, KnownColor.ControlDark,
            KnownColor.GrayText, KnownColor.ControlText, KnownColor.InactiveCaptionText, KnownColor.ControlLightLight,
            KnownColor.ControlDarkDark, KnownColor.ControlLight, KnownColor.InfoText, KnownColor.Info,
        };

        /// <summary>The RGB value of a colour, system colours resolved.</summary>
        public static int ColorToRGB(TColor Color)
        {
            int v = (int)Color;
            // Non-negative values keep only their low 24 bits, so clNone (0x1FFFFFFF) gives
            // 0xFFFFFF and clDefault gives 0; the VCL's ColorToRGB returns both unchanged.
            if (v >= 0) return v & 0xFFFFFF;
            int i = v & 0xFF;
            var c = System.Drawing.Color.FromKnownColor(i < system.Length ? system[i] : KnownColor.Window);
            return c.R | c.G << 8 | c.B << 16;
        }

        public static Color ToColor(TColor Color)
        {
            int v = ColorToRGB(Color);
            return System.Drawing.Color.FromArgb(v & 0xFF, (v >> 8) & 0xFF, (v >> 16) & 0xFF);
        }

        public static TColor FromColor(Color c) => (TColor)(c.R | c.G << 8 | c.B << 16);

        /// <summary>"clName", "$BBGGRR" or a decimal number.</summary>
        public static TColor StringToColor(string S)
        {
            TColor c;
            if (Enum.TryParse(S, out c) && S.StartsWith("cl")) return c;
            return (TColor)SysUtils.Unit.StrToInt(S);
        }
    }
}
