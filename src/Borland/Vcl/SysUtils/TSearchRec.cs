/*
 * Holds one file-search result as plain fields (time, size, attributes and name) together with an
 * exclusion mask, a search handle and raw Win32 find data.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl;

namespace Borland.Vcl.SysUtils
{
[StructLayout(LayoutKind.Auto)]
public struct TSearchRec
{
    public int Time;
    public int Size;
    public int Attr;
    public string Name;
    public int ExcludeAttr;
    public int FindHandle;
    public _WIN32_FIND_DATA FindData;
}

}
