using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl.CommDlg;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;

namespace Borland.Vcl.Dialogs
{
	public class TColorDialog : TCommonDialog
	{
		internal TColor FColor;
		internal TColorDialogOptions FOptions;
		internal TStrings FCustomColors;

		internal void SetCustomColors(TStrings Value)
		{
			FCustomColors.Assign(Value);
		}

		protected internal override Borland.Delphi.System.LongBool LaunchDialog(IntPtr DialogData)
		{
			return Borland.Vcl.CommDlg.Unit.ChooseColor(DialogData);
		}

		public TColorDialog(Component AOwner) : base(AOwner)
		{
			FCustomColors = new TStringList();
		}

		public override void Dispose()
		{
			if (!Disposed_)
			{
				FCustomColors.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		public override bool Execute([HWND] uint ParentWnd)
		{
			bool Result = false;
			TCustomColorsHolder LArrayObj = new TCustomColorsHolder();
			TColorDialogOption LOption = new TColorDialogOption();
			TRedirectorWindow LWindow = null;
			tagCHOOSECOLOR LParams = new tagCHOOSECOLOR();
			IntPtr LData;
			Create_CustomColorsArray(this, ref LArrayObj);
			try
			{
				LParams.lStructSize = (uint)Marshal.SizeOf(((System.Object)LParams).GetType());
				LParams.hInstance = (uint)Borland.Vcl.WinUtils.Unit.HInstance();
				LParams.rgbResult = (uint)Graphics.Unit.ColorToRGB(FColor);
				LParams.lpCustColors = LArrayObj.CustomColorsArray;
				LParams.lCustData = 0;
				LParams.Flags = 0x11u;
				LOption = TColorDialogOption.cdFullOpen;
				do
				{
					{
						// Each option that is set ORs in its matching CHOOSECOLOR flag from
						// DialogOptions. Only the first 8 bits of the option set are checked.
						if (((int)(byte)LOption < 8) && (((int)(byte)FOptions&(1<<(int)(byte)LOption))) != 0)
							LParams.Flags = LParams.Flags|Borland.Vcl.Dialogs.Unit.DialogOptions[(int)(byte)LOption];
					}
					LOption = (TColorDialogOption)(byte)((int)(byte)LOption+1);
				}
				while(LOption <= TColorDialogOption.cdAnyColor);
				LParams.lpTemplateName = Template;
				if ((Template?.Length ?? 0) > 0)
				{
					// This flag tells the dialog to use lpTemplateName. A separate template module
					// replaces the default hInstance.
					LParams.Flags = LParams.Flags|0x20u;
					if (FTemplateModule != 0)
						LParams.hInstance = (uint)FTemplateModule;
				}
				LParams.lpfnHook = FDialogHookDelegate;
				// The dialog's owner is the redirector window, which passes messages on to
				// ParentWnd.
				FRedirector = new TRedirectorWindow(null);
				LWindow = FRedirector as TRedirectorWindow;
				LWindow.FCommonDialog = this;
				LWindow.FFormHandle = (int)ParentWnd;
				LParams.hWndOwner = FRedirector.Handle;
				LData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(tagCHOOSECOLOR)));
				try
				{
					Marshal.StructureToPtr((System.Object)LParams, LData, false);
					// The structure is read back only on success, because that is the only time
					// rgbResult and the custom colours are updated.
					Result = (int)TaskModalDialog(LData) != 0;
					if (Result)
					{
						LParams = (tagCHOOSECOLOR)Marshal.PtrToStructure(LData, typeof(tagCHOOSECOLOR));
						FColor = (TColor)(int)LParams.rgbResult;
						Update_CustomColors(this, ref LArrayObj);
					}
				}
				finally
				{
					// DestroyStructure frees the marshalled template string before the block
					// itself is freed.
					Marshal.DestroyStructure(LData, typeof(tagCHOOSECOLOR));
					Marshal.FreeHGlobal(LData);
				}
			}
			finally
			{
				// The unmanaged colour array is freed on every path, including when an exception
				// is thrown.
				Free_CustomColorsArray(ref LArrayObj);
			}
			return Result;
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(0)]
		public TColor Color
		{
			get { return FColor; }
			set { FColor = value; }
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short)(-1))]
		public new bool Ctl3D
		{
			get { return base.Ctl3D; }
			set { base.Ctl3D = value; }
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TStrings CustomColors
		{
			get { return FCustomColors; }
			set { SetCustomColors(value); }
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short)0)]
		public TColorDialogOptions Options
		{
			get { return FOptions; }
			set { FOptions = value; }
		}

		private static void Create_CustomColorsArray([In] TColorDialog Self, [In] ref TCustomColorsHolder LArray)
		{
			int i = 0;
			String LColorHexString = "";
			// The dialog reads 16 COLORREF slots of 4 bytes each, which is 64 bytes.
			LArray.CustomColorsArray = Marshal.AllocHGlobal(64);
			i = 0;
			do
			{
				// Keys run from "ColorA" to "ColorP", one for each of the 16 slots. Each value is
				// hex text without a prefix.
				LColorHexString = Self.FCustomColors.get_Values("Color"+Borland.Delphi.System.Unit.CharToString((char)(65+i)));
				// An empty value fills the slot with -1, which the dialog receives as 0xFFFFFFFF.
				if (Borland.Delphi.System.Unit.CompareStrings(LColorHexString, "") != 0)
					Marshal.WriteInt32(LArray.CustomColorsArray, i<<2, Borland.Vcl.SysUtils.Unit.StrToInt("$"+LColorHexString));
				else
					Marshal.WriteInt32(LArray.CustomColorsArray, i<<2, -1);
				i++;
			}
			while(i != 16);
		}

		private static void Update_CustomColors([In] TColorDialog Self, [In] ref TCustomColorsHolder LArray)
		{
			int i = 0;
			int lCustomColorHex = 0;
			i = 0;
			do
			{
				lCustomColorHex = Marshal.ReadInt32(LArray.CustomColorsArray, i<<2);
				// Every slot is written back as at least six hex digits. A slot still holding -1
				// comes back as "ffffffff".
				Self.FCustomColors.set_Values("Color"+Borland.Delphi.System.Unit.CharToString((char)(65+i)), Borland.Vcl.SysUtils.Unit.Format("%.6x", new System.Object[] { lCustomColorHex }));
				i++;
			}
			while(i != 16);
		}

		private static void Free_CustomColorsArray([In] ref TCustomColorsHolder LArray)
		{
			Marshal.FreeHGlobal(LArray.CustomColorsArray);
		}

		[System.CLSCompliantAttribute(false)]
		[ComVisible(false)]
		public class TColorDialogMeta : TCommonDialog.Meta
		{
			public static Borland.Vcl.Dialogs.TColorDialog.TColorDialogMeta Instance = new Borland.Vcl.Dialogs.TColorDialog.TColorDialogMeta();

			public TColorDialogMeta()
			{
				FInstanceTypeHandle = typeof(Borland.Vcl.Dialogs.TColorDialog).TypeHandle;
				FClassParent = Borland.Vcl.Dialogs.TCommonDialog.Meta.Instance;
			}

			public override Object Create(Component AOwner)
			{
				return new TColorDialog(AOwner);
			}
		}
	}
}
