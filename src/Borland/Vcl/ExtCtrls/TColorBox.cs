// Stand-in for Borland's VCL for .NET runtime: the half of TCustomColorBox that TCustomColorBox.cs
// does not hold (filling the colour list, colour lookup, the custom colour picker), and TColorBox.
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;

namespace Borland.Vcl.ExtCtrls
{
	public partial class TCustomColorBox
	{
		static readonly string[] StandardColors = { "clBlack", "clMaroon", "clGreen", "clOlive", "clNavy", "clPurple", "clTeal", "clGray", "clSilver", "clRed", "clLime", "clYellow", "clBlue", "clFuchsia", "clAqua", "clWhite" };
		static readonly string[] ExtendedColors = { "clMoneyGreen", "clSkyBlue", "clCream", "clMedGray" };
		static readonly string[] SystemColors = { "clScrollBar", "clBackground", "clActiveCaption", "clInactiveCaption", "clMenu", "clWindow", "clWindowFrame", "clMenuText", "clWindowText", "clCaptionText", "clActiveBorder", "clInactiveBorder", "clAppWorkSpace", "clHighlight", "clHighlightText", "clBtnFace", "clBtnShadow", "clGrayText", "clBtnText", "clInactiveCaptionText", "clBtnHighlight", "cl3DDkShadow", "cl3DLight", "clInfoText", "clInfoBk" };

		public int IndexOfColor(TColor AColor)
		{
			for (int i = 0; i < Items.Count; i++)
				if (object.Equals(Items.get_Objects(i), AColor)) return i;
			return -1;
		}

		internal TColor GetColor(int Index)
		{
			return (TColor)Items.get_Objects(Index);
		}

		/// <summary>
		/// Fills the list from the style's colour groups, keeping the custom colour and the
		/// selection. Without a window the list is filled once the window exists (CreateWnd).
		/// </summary>
		internal void PopulateList()
		{
			if (!HandleAllocated())
			{
				FNeedToPopulate = true;
				return;
			}
			FNeedToPopulate = false;
			TColor custom = TColor.clBlack;
			if ((Style & TColorBoxStyle.cbCustomColor) != 0 && Items.Count > 0) custom = GetColor(0);
			TColor selected = FSelectedColor;
			Items.Clear();
			if ((Style & TColorBoxStyle.cbCustomColor) != 0) Items.AddObject("Custom...", custom);
			if ((Style & TColorBoxStyle.cbStandardColors) != 0) foreach (var c in StandardColors) ColorCallBack(c);
			if ((Style & TColorBoxStyle.cbExtendedColors) != 0) foreach (var c in ExtendedColors) ColorCallBack(c);
			if ((Style & TColorBoxStyle.cbSystemColors) != 0) foreach (var c in SystemColors) ColorCallBack(c);
			if ((Style & TColorBoxStyle.cbIncludeNone) != 0) Items.AddObject("None", TColor.clNone);
			if ((Style & TColorBoxStyle.cbIncludeDefault) != 0) Items.AddObject("Default", TColor.clDefault);
			if (FOnGetColors != null) FOnGetColors(this, Items);
			Selected = selected;
		}

		/// <summary>Asks for the custom colour with the colour dialog; false when cancelled.</summary>
		internal bool PickCustomColor()
		{
			TColorDialog dialog = new TColorDialog(this);
			try
			{
				dialog.Color = GetColor(0);
				if (!dialog.Execute()) return false;
				Items.set_Objects(0, dialog.Color);
				Invalidate();
				return true;
			}
			finally
			{
				dialog.Free();
			}
		}
	}

	public class TColorBox : TCustomColorBox
	{
		public TColorBox(Component AOwner) : base(AOwner)
		{
		}
	}
}
