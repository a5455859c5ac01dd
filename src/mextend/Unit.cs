using System;
using System.Runtime.InteropServices;
using System.Text;

namespace mextend
{
/// <summary>
/// A plug-in's progress while it runs: a percentage from 0 to 100 and a line of text. It is called
/// on the thread that runs the plug-in.
/// </summary>
public delegate void TPlugProgressIndicator(int Percent, string Text);

/// <summary>
/// Host for plug-ins. A plug-in is a native library named in the registry (see mplugins); each
/// call loads it, calls one of its entry points and frees it again. The entry points take and give
/// UTF-8 strings:
///   int PlugDesignTime(int parent, const char *settings, char **newSettings) - -1 when cancelled,
///       else *newSettings is set;
///   int PlugRunTime(int parent, const char *variables, const char *settings,
///       void (*progress)(int percent, const char *text), char **newVariables) - sets *newVariables;
///   const char *PlugAbout(int parent) - the plug-in's description, owned by the library;
///   void PlugFree(char *p) - frees a string the library handed out.
/// The variables are lines, a name and its value in turn (a variable list's Text).
/// </summary>
public static class Unit
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int TDesignTime(int Parent, byte[] Settings, ref IntPtr NewSettings);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void TProgress(int Percent, IntPtr Text);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate int TRunTime(int Parent, byte[] Variables, byte[] Settings, TProgress Progress, ref IntPtr NewVariables);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate IntPtr TAbout(int Parent);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void TFree(IntPtr P);

    /// <summary>
    /// The entry point of that name, or null when the library has none.
    /// </summary>
    static T Entry<T>(IntPtr Lib, string Name) where T : class
    {
        IntPtr p = Borland.Vcl.Windows.Unit.GetProcAddress(Lib, Name);
        return p == IntPtr.Zero ? null : Marshal.GetDelegateForFunctionPointer<T>(p);
    }

    static byte[] ToNative(string S) => Encoding.UTF8.GetBytes((S ?? "") + "\0");

    static string FromNative(IntPtr P)
    {
        if (P == IntPtr.Zero) return "";
        int n = 0;
        while (Marshal.ReadByte(P, n) != 0) ++n;
        byte[] b = new byte[n];
        Marshal.Copy(P, b, 0, n);
        return Encoding.UTF8.GetString(b);
    }

    /// <summary>
    /// Lets the plug-in edit an action's settings ("" for a new action). Returns -1 when it was
    /// cancelled or the library cannot be used; NewSettings is then left as it was.
    /// </summary>
    public static int Plug_DesignTime(string Library, int ParentHandle, string Settings, ref string NewSettings)
    {
        int Result = -1;
        IntPtr lib = Borland.Vcl.Windows.Unit.LoadLibrary(Library);
        if (lib == IntPtr.Zero) return Result;
        TDesignTime designTime = Entry<TDesignTime>(lib, "PlugDesignTime");
        TFree free = Entry<TFree>(lib, "PlugFree");
        if (designTime != null && free != null)
        {
            IntPtr p = IntPtr.Zero;
            Result = designTime(ParentHandle, ToNative(Settings), ref p);
            if (Result != -1) NewSettings = FromNative(p);
            if (p != IntPtr.Zero) free(p);
        }
        Borland.Vcl.Windows.Unit.FreeLibrary(lib);
        return Result;
    }

    /// <summary>
    /// Runs the plug-in with the script's variables and the action's settings, on the calling
    /// thread. Result gets the plug-in's result (-1 when the library cannot be used) and
    /// NewVariables the variables as the plug-in leaves them.
    /// </summary>
    public static void Plug_RunTime(int ParentHandle, string Library, string Variables, string Settings, TPlugProgressIndicator Progress, ref int Result, ref string NewVariables)
    {
        Result = -1;
        NewVariables = Variables;
        IntPtr lib = Borland.Vcl.Windows.Unit.LoadLibrary(Library);
        if (lib == IntPtr.Zero) return;
        TRunTime runTime = Entry<TRunTime>(lib, "PlugRunTime");
        TFree free = Entry<TFree>(lib, "PlugFree");
        if (runTime != null && free != null)
        {
            // Kept in a local until the call returns, so the collector leaves the callback alone
            // while the library may call it.
            TProgress progress = (Percent, Text) => Progress(Percent, FromNative(Text));
            IntPtr p = IntPtr.Zero;
            Result = runTime(ParentHandle, ToNative(Variables), ToNative(Settings), progress, ref p);
            GC.KeepAlive(progress);
            NewVariables = FromNative(p);
            if (p != IntPtr.Zero) free(p);
        }
        Borland.Vcl.Windows.Unit.FreeLibrary(lib);
    }

    /// <summary>
    /// Shows the plug-in's description in a message box titled with its library's file name.
    /// </summary>
    public static void Plug_AboutPlug(string Library, int ParentHandle)
    {
        IntPtr lib = Borland.Vcl.Windows.Unit.LoadLibrary(Library);
        if (lib == IntPtr.Zero) return;
        TAbout about = Entry<TAbout>(lib, "PlugAbout");
        string text = about == null ? "" : FromNative(about(ParentHandle));
        Borland.Vcl.Windows.Unit.FreeLibrary(lib);
        if (about != null) Borland.Vcl.Forms.Unit.Application.MessageBox(text, Borland.Vcl.SysUtils.Unit.ExtractFileName(Library), Borland.Vcl.Windows.Unit.MB_OK);
    }
}
}
