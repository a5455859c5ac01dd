/*
 * Byte-packed, sequential managed mirror of the Win32 color-chooser parameter block.
 * TColorDialog.Execute fills it, copies it to unmanaged memory for ChooseColor, and reads
 * rgbResult back.
 */
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl.CommDlg
{
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
	public struct tagCHOOSECOLOR
	{
		public uint lStructSize;
		public uint hWndOwner;
		public uint hInstance;
		public uint rgbResult;
		public IntPtr lpCustColors;
		public uint Flags;
		public int lCustData;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.FunctionPtr)]
		public TFNCommDlgHook lpfnHook;
		[MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
		public String lpTemplateName;
	}
}
