/*
 * Mirrors the Windows shell's file-information record for platform invoke, laying fields out in
 * order and marshaling strings inline as fixed-size character buffers.
 */
using System.Runtime.InteropServices;

namespace Borland.Vcl.ShellAPI
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _SHFILEINFO
    {
        public uint hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;

        static _SHFILEINFO()
        {
            // Forces Unit's static constructor to run before this struct's first use.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}
