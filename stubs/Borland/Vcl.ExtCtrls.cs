// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.ExtCtrls and Borland.Vcl.Tabs): panels,
// images, bevels, splitters, timers, notebooks with named pages, the colour box's support types and
// the tab set.
namespace Borland.Vcl.ExtCtrls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using SWF = System.Windows.Forms;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Windows;

    public enum TBevelCut { bvNone, bvLowered, bvRaised, bvSpace }
    public enum TBevelShape { bsBox, bsFrame, bsTopLine, bsBottomLine, bsLeftLine, bsRightLine, bsSpacer }
    public enum TBevelStyle { bsLowered, bsRaised }
    public enum TBorderStyle { bsNone, bsSingle }

    [Flags]
    public enum TColorBoxStyle : byte
    {
        cbStandardColors = 1, cbExtendedColors = 2, cbSystemColors = 4, cbIncludeNone = 8,
        cbIncludeDefault = 16, cbCustomColor = 32, cbPrettyNames = 64, cbCustomColors = 128
    }

    public delegate void TGetColorsEvent(object Sender, TStrings Items);

    public class TPanel : TCustomControl
    {
        SWF.Panel P => (SWF.Panel)Ctl;
        /// <summary>
        /// BevelInner, BevelOuter and BevelWidth are stored but never drawn in this stub, while the
        /// VCL panel paints its bevels from them.
        /// </summary>
        public TBevelCut BevelInner;
        public TBevelCut BevelOuter = TBevelCut.bvRaised;
        public int BevelWidth = 1;
        /// <summary>The caption is drawn in the middle of the panel, in the panel's font.</summary>
        public TPanel(Component AOwner) : base(AOwner)
        {
            P.Paint += (s, e) => SWF.TextRenderer.DrawText(e.Graphics, P.Text, P.Font, P.ClientRectangle, P.ForeColor, SWF.TextFormatFlags.HorizontalCenter | SWF.TextFormatFlags.VerticalCenter);
            P.TextChanged += (s, e) => P.Invalidate();
        }

        protected override SWF.Control CreateControl() => new SWF.Panel();

        public TBorderStyle BorderStyle
        {
            get => P.BorderStyle == SWF.BorderStyle.None ? TBorderStyle.bsNone : TBorderStyle.bsSingle;
            set => P.BorderStyle = value == TBorderStyle.bsNone ? SWF.BorderStyle.None : SWF.BorderStyle.FixedSingle;
        }

        public override bool Equals(object obj) => ReferenceEquals(this, obj);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class TImage : TGraphicControl
    {
        SWF.PictureBox PB => (SWF.PictureBox)Ctl;
        public readonly TPicture Picture = new TPicture();

        public TImage(Component AOwner) : base(AOwner)
        {
            Picture.Bitmap.Changed += () => PB.Image = Picture.Bitmap.Image;
        }

        protected override SWF.Control CreateControl() => new SWF.PictureBox();
        public bool Stretch { get => PB.SizeMode == SWF.PictureBoxSizeMode.StretchImage; set => PB.SizeMode = value ? SWF.PictureBoxSizeMode.StretchImage : SWF.PictureBoxSizeMode.Normal; }
        /// <summary>
        /// Stretch, Center and AutoSize share one size mode here, so setting one clears the others,
        /// and setting Center or AutoSize to false does nothing. In the VCL they are independent.
        /// </summary>
        public bool Center { get => PB.SizeMode == SWF.PictureBoxSizeMode.CenterImage; set { if (value) PB.SizeMode = SWF.PictureBoxSizeMode.CenterImage; } }
        /// <summary>
        /// Transparent is only stored, and nothing draws the picture transparently as the VCL does.
        /// </summary>
        public bool Transparent { get; set; }
        public bool AutoSize { get => PB.SizeMode == SWF.PictureBoxSizeMode.AutoSize; set { if (value) PB.SizeMode = SWF.PictureBoxSizeMode.AutoSize; } }
    }

    public class TBevel : TGraphicControl
    {
        /// <summary>
        /// Shape and Style are ignored, so every bevel is drawn as the same sunken box whatever the
        /// VCL would draw.
        /// </summary>
        public TBevelShape Shape;
        public TBevelStyle Style;
        public TBevel(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.Label { BorderStyle = SWF.BorderStyle.Fixed3D, AutoSize = false };
    }

    public class TSplitter : TGraphicControl
    {
        public TSplitter(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.Splitter();
        public int MinSize { get => ((SWF.Splitter)Ctl).MinSize; set => ((SWF.Splitter)Ctl).MinSize = value; }
    }

    public class TTimer : TComponent
    {
        readonly SWF.Timer timer = new SWF.Timer { Interval = 1000 };
        bool enabled = true;
        /// <summary>
        /// OnTimer is a plain field here, so assigning it does not start the timer until Enabled,
        /// Interval or Loaded runs Update again. In the VCL, setting OnTimer updates the timer at
        /// once.
        /// </summary>
        public TNotifyEvent OnTimer;

        public TTimer(Component AOwner) : base(AOwner)
        {
            timer.Tick += (s, e) => OnTimer?.Invoke(this);
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; Update(); }
        }

        public uint Interval
        {
            get => (uint)timer.Interval;
            // An Interval of 0 becomes 1 ms here and keeps the timer running, whereas the VCL
            // stops a timer whose Interval is 0.
            set { timer.Interval = (int)Math.Max(1, value); Update(); }
        }

        void Update() { timer.Enabled = enabled && !FLoading && OnTimer != null; }

        protected internal override void Loaded() => Update();

        public override void Dispose()
        {
            timer.Dispose();
            base.Dispose();
        }
    }

    /// <summary>A page of a notebook; its Caption is the page's name.</summary>
    public class TPage : TCustomControl
    {
        public TPage(Component AOwner) : base(AOwner) { Ctl.Dock = SWF.DockStyle.Fill; }
        protected override SWF.Control CreateControl() => new SWF.Panel();
    }

    public class TNotebook : TCustomControl, Forms.IChildAdopter
    {
        readonly List<TPage> pages = new List<TPage>();
        readonly TStringList names = new TStringList();
        int pageIndex;
        public TNotifyEvent OnPageChanged;

        public TNotebook(Component AOwner) : base(AOwner) { }
        protected override SWF.Control CreateControl() => new SWF.Panel();

        public bool Adopt(TComponent Child)
        {
            var page = Child as TPage;
            if (page == null) return false;
            page.Parent = this;
            pages.Add(page);
            names.Add("");
            ShowPage();
            return true;
        }

        /// <summary>Page names, in page order.</summary>
        public TStrings Pages
        {
            // The list returned is rebuilt from the page captions, so editing it adds, removes or
            // renames no page. This is unlike the VCL notebook, whose Pages list creates and
            // deletes pages.
            get
            {
                for (int i = 0; i < pages.Count; i++) names.set_Strings(i, pages[i].Caption);
                return names;
            }
        }

        public int PageIndex
        {
            get => pageIndex;
            set
            {
                if (value < 0 || value >= pages.Count || value == pageIndex) return;
                pageIndex = value;
                ShowPage();
                if (!Loading) OnPageChanged?.Invoke(this);
            }
        }

        public string ActivePage
        {
            get => pageIndex < pages.Count ? pages[pageIndex].Caption : "";
            set
            {
                int i = pages.FindIndex(p => string.Equals(p.Caption, value, StringComparison.OrdinalIgnoreCase));
                if (i >= 0) PageIndex = i;
            }
        }

        void ShowPage()
        {
            for (int i = 0; i < pages.Count; i++) pages[i].Ctl.Visible = i == pageIndex;
        }
    }

    public static class Unit
    {
        public static readonly TIdentMapEntry[] ColorToPrettyName =
        {
            new TIdentMapEntry((int)TColor.clBlack, "Black"), new TIdentMapEntry((int)TColor.clMaroon, "Maroon"),
            new TIdentMapEntry((int)TColor.clGreen, "Green"), new TIdentMapEntry((int)TColor.clOlive, "Olive"),
            new TIdentMapEntry((int)TColor.clNavy, "Navy"), new TIdentMapEntry((int)TColor.clPurple, "Purple"),
            new TIdentMapEntry((int)TColor.clTeal, "Teal"), new TIdentMapEntry((int)TColor.clGray, "Gray"),
            new TIdentMapEntry((int)TColor.clSilver, "Silver"), new TIdentMapEntry((int)TColor.clRed, "Red"),
            new TIdentMapEntry((int)TColor.clLime, "Lime"), new TIdentMapEntry((int)TColor.clYellow, "Yellow"),
            new TIdentMapEntry((int)TColor.clBlue, "Blue"), new TIdentMapEntry((int)TColor.clFuchsia, "Fuchsia"),
            new TIdentMapEntry((int)TColor.clAqua, "Aqua"), new TIdentMapEntry((int)TColor.clWhite, "White"),
            new TIdentMapEntry((int)TColor.clMoneyGreen, "Money Green"), new TIdentMapEntry((int)TColor.clSkyBlue, "Sky Blue"),
            new TIdentMapEntry((int)TColor.clCream, "Cream"), new TIdentMapEntry((int)TColor.clMedGray, "Medium Gray"),
        };

        /// <summary>Frame colour of a colour swatch: a dark frame for light colours, a light one for dark colours.</summary>
        public static TColor ColorToBorderColor(TColor AColor, TOwnerDrawState State)
        {
            int rgb = Borland.Vcl.Graphics.Unit.ColorToRGB(AColor);
            int light = (rgb & 0xFF) * 30 + ((rgb >> 8) & 0xFF) * 59 + ((rgb >> 16) & 0xFF) * 11;
            if ((State & TOwnerDrawState.odSelected) != 0) return light > 12800 ? TColor.clBlack : TColor.clWhite;
            return light > 19200 ? TColor.clGray : AColor;
        }
    }
}

namespace Borland.Vcl.Tabs
{
    using System.ComponentModel;
    using SWF = System.Windows.Forms;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;

    public delegate void TTabChangeEvent(object Sender, int NewTab, ref bool AllowChange);

    /// <summary>A row of tabs without pages.</summary>
    public class TTabSet : TCustomControl
    {
        SWF.TabControl TC => (SWF.TabControl)Ctl;
        readonly TabStrings tabs;
        public TTabChangeEvent OnChange;
        int tabIndex = -1;

        class TabStrings : TStrings
        {
            readonly TTabSet owner;
            public TabStrings(TTabSet o) { owner = o; }
            protected override void Inserted(int Index) => Sync();
            protected override void Deleted(int Index) => Sync();
            protected override void Put(int Index) => Sync();
            protected override void Reset() => Sync();

            void Sync()
            {
                owner.TC.TabPages.Clear();
                foreach (var s in strings) owner.TC.TabPages.Add(s);
                if (owner.tabIndex >= 0 && owner.tabIndex < strings.Count) owner.TC.SelectedIndex = owner.tabIndex;
            }
        }

        public TTabSet(Component AOwner) : base(AOwner)
        {
            tabs = new TabStrings(this);
            Ctl.Height = 22;
            TC.Selecting += (s, e) =>
            {
                if (Loading || e.TabPageIndex == tabIndex) return;
                bool allow = true;
                OnChange?.Invoke(this, e.TabPageIndex, ref allow);
                if (allow) tabIndex = e.TabPageIndex; else e.Cancel = true;
            };
        }

        protected override SWF.Control CreateControl() => new SWF.TabControl { Alignment = SWF.TabAlignment.Bottom };

        public TStrings Tabs { get => tabs; set => tabs.Assign(value); }

        /// <summary>The selected tab; setting it asks OnChange as a click would.</summary>
        public int TabIndex
        {
            get => tabIndex;
            set
            {
                if (value == tabIndex || value < -1 || value >= tabs.Count) return;
                bool allow = true;
                if (!Loading && value >= 0) OnChange?.Invoke(this, value, ref allow);
                if (!allow) return;
                tabIndex = value;
                if (value >= 0) TC.SelectedIndex = value;
            }
        }
    }
}
