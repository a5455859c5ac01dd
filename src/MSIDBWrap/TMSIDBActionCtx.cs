/*
 * Sequential-layout interop struct with an int hdb, two strings marshalled as ANSI character
 * pointers, and a uint dwAttributes.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Vcl;

namespace MSIDBWrap
{
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
public struct TMSIDBActionCtx
    {
    public int hdb;
    [MarshalAs(UnmanagedType.LPStr)]
    public string lpFeatureName;
    [MarshalAs(UnmanagedType.LPStr)]
    public string lpCondition;
    public uint dwAttributes;
    }

}
