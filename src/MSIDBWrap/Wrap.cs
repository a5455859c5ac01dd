/*
 * Sequential-layout structs carrying a virtual key with modifiers, a data type with string data,
 * and a 64-bit size with a version string, for marshalling to and from native code.
 */
using System;
using System.Runtime.InteropServices;

namespace MSIDBWrap
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct TMSIDBWrapShortcutHotKey
    {
        public UInt32 dwVirtualKey;
        public UInt32 dwModifiers;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct TMSIDBRegValue
    {
        public UInt32 dwDataType;
        /// <summary>
        /// LPStr makes this string marshal as an ANSI char pointer, overriding CharSet.Auto on the
        /// struct.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct TMSIDBWrapFileInfo
    {
        public Int64 uiFileSize;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpFileVersion;
    }

}
