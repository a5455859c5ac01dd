/*
 * An owner-drawn combo box of colors, where each item's text is a display name and its Objects
 * entry holds the TColor. Selected works in two modes: before the window handle exists it only
 * stores FSelectedColor, and afterwards it maps the color to ItemIndex. Loaded reapplies the
 * stored color after streaming. With cbCustomColor, item 0 is a slot whose color is overwritten.
 * Choosing that slot, by Enter or by closing the list, runs PickCustomColor, and a cancelled pick
 * suppresses Select. The list is rebuilt by PopulateList from the constructor and SetStyle, and
 * from CreateWnd when FNeedToPopulate is set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;

namespace Borland.Vcl.ExtCtrls
{
	public partial class TCustomColorBox : Borland.Vcl.StdCtrls.TCustomComboBox
	{
		internal TColorBoxStyle FStyle;
		internal bool FNeedToPopulate;
		internal bool FListSelected;
		internal TColor FDefaultColorColor;
		internal TColor FNoneColorColor;
		internal TColor FSelectedColor;
		internal TGetColorsEvent FOnGetColors;

		internal String GetColorName(int Index)
		{
			return Items.get_Strings(Index);
		}

		/// <summary>
		/// Without a handle the list may not reflect the choice yet, so the stored FSelectedColor
		/// is returned. With a handle and no selection, the fixed value -16777216 is returned.
		/// </summary>
		internal TColor GetSelected()
		{
			if (this.HandleAllocated())
			{
				if (ItemIndex != -1)
					return this[ItemIndex];
				else
					return (TColor)(-16777216);
			}
			else
				return FSelectedColor;
		}

		internal void SetSelected([In] TColor AColor)
		{
			int i = 0;
			int j = 0;
			int LStart = 0;
			int LStop = 0;
			if (HandleAllocated())
			{
				// An unmatched color goes into the custom slot, item 0, unless custom colors are
				// off or the color is the no-selection value. If item 0 matched but a named entry
				// further down holds the same color, that entry is preferred. Without custom
				// colors an unmatched color gives i = -1, which clears the selection.
				i = IndexOfColor(AColor);
				if ((i == -1) && ((Style&TColorBoxStyle.cbCustomColor) != 0) && (AColor != (TColor)(-16777216)))
				{
					Items.set_Objects(0, AColor);
					i = 0;
				}
				else
				{
					if (((Style&TColorBoxStyle.cbCustomColor) != 0) && (i == 0))
					{
						LStart = 1;
						LStop = Items.Count-1;
						j = LStart;
						if (j <= LStop)
						{
							LStop++;
							do
							{
								{
									if (System.Object.Equals(Items.get_Objects(j), AColor))
									{
										i = j;
										break;
									}
								}
								j++;
							}
							while(j != LStop);
						}
					}
				}
				// When item 0 is already selected, setting ItemIndex to 0 again changes nothing,
				// so the control is repainted to show the slot's new color.
				if ((ItemIndex == 0) && (i == 0))
					Invalidate();
				else
					ItemIndex = i;
			}
			// Stored even with no handle, so Loaded and GetSelected can apply or report it later.
			FSelectedColor = AColor;
		}

		internal void ColorCallBack([In] String AName)
		{
			int i = 0;
			int j = 0;
			int LStop = 0;
			TColor LColor = new TColor();
			String LName = "";
			LColor = Borland.Vcl.Graphics.Unit.StringToColor(AName);
			if ((Style&TColorBoxStyle.cbPrettyNames) != 0)
			{
				// The color is first mapped to a pretty name. Failing that, the name is built from
				// AName by skipping an exact "cl" prefix and putting a space before each later
				// capital; for example "clMoneyGreen" gives "Money Green".
				if (!Borland.Vcl.Classes.Unit.IntToIdent((int)LColor, ref LName, Unit.ColorToPrettyName))
				{
					i = 1;
					if (Borland.Delphi.System.Unit.CompareStrings(Borland.Delphi.System.Unit.Copy(AName, 1, 2), "cl") == 0)
						i = 3;
					LName = "";
					j = i;
					LStop = AName?.Length ?? 0;
					if (LStop >= j)
					{
						LStop++;
						do
						{
							{
								if ((AName[j-1] >= 'A') && (AName[j-1] <= 'Z') && Borland.Delphi.System.Unit.CompareStrings(LName, "") != 0)
									LName = LName+" ";
								LName = LName+Borland.Delphi.System.Unit.CharToString(AName[j-1]);
							}
							j++;
						}
						while(j != LStop);
					}
				}
			}
			else
				LName = AName;
			Items.AddObject(LName, LColor);
		}

		internal void SetDefaultColorColor([In] TColor Value)
		{
			if (Value != FDefaultColorColor)
			{
				FDefaultColorColor = Value;
				Invalidate();
			}
		}

		internal void SetNoneColorColor([In] TColor Value)
		{
			if (Value != FNoneColorColor)
			{
				FNoneColorColor = Value;
				Invalidate();
			}
		}

		/// <summary>
		/// Marks that the coming Select came from the drop-down list rather than the keyboard.
		/// </summary>
		protected internal override void CloseUp()
		{
			base.CloseUp();
			FListSelected = true;
		}

		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			if (FNeedToPopulate)
				PopulateList();
		}

		protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			TColor OldColor = new TColor();
			TCanvas LCanvas = Canvas;
			LCanvas.FillRect(Rect);
			OldColor = LCanvas.Brush.Color;
			TRect ColorRect = Rect;
			// The swatch is a square as wide as the row is tall, inset by 1 pixel. For example, a
			// row from (0,0) to (100,16) gives a swatch from (1,1) to (15,15), and the text starts
			// at x = 20, vertically centred.
			ColorRect.Right = ColorRect.Bottom-ColorRect.Top+ColorRect.Left;
			Windows.Unit.InflateRect(ref ColorRect, -1, -1);
			LCanvas.Brush.Color = this[Index];
			if (LCanvas.Brush.Color == TColor.clDefault)
				LCanvas.Brush.Color = DefaultColorColor;
			else
				if (LCanvas.Brush.Color == TColor.clNone)
					LCanvas.Brush.Color = NoneColorColor;
			LCanvas.FillRect(ColorRect);
			LCanvas.Brush.Color = Unit.ColorToBorderColor((TColor)Borland.Vcl.Graphics.Unit.ColorToRGB(LCanvas.Brush.Color), State);
			LCanvas.FrameRect(ColorRect);
			LCanvas.Brush.Color = OldColor;
			Rect.Left = ColorRect.Right+5;
			LCanvas.TextRect(Rect, Rect.Left, Rect.Top+(Rect.Bottom-Rect.Top-LCanvas.TextHeight(Items.get_Strings(Index)))/2, Items.get_Strings(Index));
		}

		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			FListSelected = false;
			base.KeyDown(ref Key, Shift);
		}

		protected internal override void KeyPress(ref char Key)
		{
			base.KeyPress(ref Key);
			// Enter on the custom slot opens the picker and fires OnSelect only if a color was
			// picked. Key is cleared either way so the keystroke is consumed.
			if ((((Style&TColorBoxStyle.cbCustomColor) != 0)) && (Key == '\r') && (ItemIndex == 0))
			{
				if (PickCustomColor())
				{
					if (get_OnSelect() != null)
						get_OnSelect().Invoke(this);
				}
				Key = '\0';
			}
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			Selected = FSelectedColor;
		}

		protected internal override void Select()
		{
			if (FListSelected)
			{
				FListSelected = false;
				// A pick from the list on the custom slot that is cancelled returns before
				// base.Select, so OnSelect does not fire.
				if ((((Style&TColorBoxStyle.cbCustomColor) != 0)) && (ItemIndex == 0) && (!PickCustomColor()))
					return;
			}
			base.Select();
		}

		protected internal void SetStyle(TColorBoxStyle AStyle)
		{
			if (AStyle != Style)
			{
				FStyle = AStyle;
				// The control is enabled only while the one-byte style set shares a bit with mask
				// 167. The list is then rebuilt, and the first item is selected if none is.
				Enabled = !(((int)(byte)Borland.Delphi.System.Unit.ResizeSet((byte)FStyle, 1, 0, 1, 0)&167) == 0);
				PopulateList();
				if (Items.Count > 0)
				{
					if (ItemIndex == -1)
						ItemIndex = 0;
				}
			}
		}

		public TCustomColorBox(Component AOwner) : base(AOwner)
		{
			// Owner draw is required for DrawItem to paint the swatches.
			base.Style = Borland.Vcl.StdCtrls.TComboBoxStyle.csOwnerDrawFixed;
			FStyle = TColorBoxStyle.cbStandardColors|TColorBoxStyle.cbExtendedColors|TColorBoxStyle.cbSystemColors;
			FSelectedColor = TColor.clBlack;
			FDefaultColorColor = TColor.clBlack;
			FNoneColorColor = TColor.clBlack;
			PopulateList();
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TColorBoxStyle Style
		{
			get { return FStyle; }
			set { SetStyle(value); }
		}

		[System.Runtime.CompilerServices.IndexerName("Colors")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public TColor this[int Index]
		{
			get { return GetColor(Index); }
		}

		[System.Runtime.CompilerServices.SpecialName]
		public String get_ColorNames(int Index)
		{
			return GetColorName(Index);
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TColor Selected
		{
			get { return GetSelected(); }
			set { SetSelected(value); }
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TColor DefaultColorColor
		{
			get { return FDefaultColorColor; }
			set { SetDefaultColorColor(value); }
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TColor NoneColorColor
		{
			get { return FNoneColorColor; }
			set { SetNoneColorColor(value); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetColorsEvent get_OnGetColors()
		{
			return FOnGetColors;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetColors(TGetColorsEvent Value)
		{
			FOnGetColors = Value;
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public event TGetColorsEvent OnGetColors
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnGetColors(value);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((System.Object)this.get_OnGetColors() == (System.Object)value)
					set_OnGetColors(null);
			}
		}

		/// <summary>
		/// Deletes from AMax down to AMin, so the indexes still to be deleted do not shift; for
		/// example, 2 to 4 deletes 4, 3, then 2. Nothing is deleted when AMax &lt; AMin.
		/// </summary>
		private static void DeleteRange([In] TCustomColorBox Self, [In] int AMin, [In] int AMax)
		{
			int i = 0;
			int LStart = 0;
			int LStop = 0;
			LStop = AMax;
			LStart = AMin;
			i = LStop;
			if (i >= LStart)
			{
				LStart--;
				do
				{
					Self.Items.Delete(i);
					i--;
				}
				while(i != LStart);
			}
		}

		/// <summary>
		/// Removes the item IndexOfColor finds for the color; an absent color is a no-op.
		/// </summary>
		private static void DeleteColor([In] TCustomColorBox Self, [In] TColor AColor)
		{
			int i = 0;
			i = Self.IndexOfColor(AColor);
			if (i != -1)
				Self.Items.Delete(i);
		}

		[System.CLSCompliantAttribute(false)]
		[ComVisible(false)]
		public class TCustomColorBoxMeta : Borland.Vcl.StdCtrls.TCustomComboBox.Meta
		{
			public static Borland.Vcl.ExtCtrls.TCustomColorBox.TCustomColorBoxMeta Instance = new Borland.Vcl.ExtCtrls.TCustomColorBox.TCustomColorBoxMeta();

			public TCustomColorBoxMeta()
			{
				FInstanceTypeHandle = typeof(Borland.Vcl.ExtCtrls.TCustomColorBox).TypeHandle;
				FClassParent = Borland.Vcl.StdCtrls.TCustomComboBox.Meta.Instance;
			}

			public override Object Create(Component AOwner)
			{
				return new TCustomColorBox(AOwner);
			}
		}
	}
}
