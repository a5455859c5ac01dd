// Stand-in for Borland's VCL for .NET runtime: SysUtils, Types, Windows, Registry, RTLConsts,
// TypInfo, WinUtils, CommDlg, ShellAPI and MMSystem, only the members the program calls. Windows API
// calls do the same work with the BCL, or nothing visible where this machine has no equivalent.
namespace Borland.Vcl.SysUtils
{
    using System;
    using System.IO;

    [Flags]
    public enum TReplaceFlags { rfReplaceAll = 1, rfIgnoreCase = 2 }

    public static class Unit
    {
        public static string IntToStr(int Value) => Value.ToString();

        /// <summary>Decimal, or hexadecimal after '$' or "0x"; anything else raises.</summary>
        public static int StrToInt(string S)
        {
            // Bad input raises FormatException here, where Delphi's StrToInt raises EConvertError.
            string s = (S ?? "").Trim();
            if (s.StartsWith("$")) return Convert.ToInt32(s.Substring(1), 16);
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return Convert.ToInt32(s.Substring(2), 16);
            int v;
            if (!int.TryParse(s, out v)) throw new FormatException("'" + S + "' is not a valid integer value");
            return v;
        }

        public static bool StrToBool(string S, bool Default)
        {
            // Only these words and the digits 0 and 1 are read, and any other number gives
            // Default, whereas Delphi reads every nonzero number as true.
            string s = (S ?? "").Trim().ToUpperInvariant();
            if (s == "TRUE" || s == "T" || s == "YES" || s == "Y" || s == "1") return true;
            if (s == "FALSE" || s == "F" || s == "NO" || s == "N" || s == "0") return false;
            return Default;
        }

        /// <summary>
        /// Every letter is converted here, not only the ASCII A to Z that Delphi's LowerCase and
        /// UpperCase change.
        /// </summary>
        public static string LowerCase(string S) => (S ?? "").ToLowerInvariant();
        public static string UpperCase(string S) => (S ?? "").ToUpperInvariant();

        /// <summary>Delphi Format for the %s, %d and %[.n]x specifiers the program uses.</summary>
        public static string Format(string Fmt, object[] Args)
        {
            var sb = new System.Text.StringBuilder();
            int arg = 0;
            for (int i = 0; i < Fmt.Length; i++)
            {
                if (Fmt[i] != '%' || i + 1 >= Fmt.Length) { sb.Append(Fmt[i]); continue; }
                int j = i + 1;
                if (Fmt[j] == '%') { sb.Append('%'); i = j; continue; }
                int prec = 0;
                if (Fmt[j] == '.') { j++; while (char.IsDigit(Fmt[j])) prec = prec * 10 + (Fmt[j++] - '0'); }
                char kind = char.ToLowerInvariant(Fmt[j]);
                object a = Args[arg++];
                // Hex digits come out lower case, where Delphi's %x writes upper case. A width
                // such as %5d is not parsed: the digit is taken as the kind, the argument is
                // written as is, and the letter is copied literally.
                if (kind == 'x') sb.Append(Convert.ToInt32(a).ToString("x").PadLeft(prec, '0'));
                else if (kind == 'd') sb.Append(Convert.ToInt64(a).ToString().PadLeft(prec, '0'));
                else sb.Append(a);
                i = j;
            }
            return sb.ToString();
        }

        public static string StringReplace(string S, string OldPattern, string NewPattern, TReplaceFlags Flags)
        {
            S = S ?? "";
            if (string.IsNullOrEmpty(OldPattern)) return S;
            var cmp = (Flags & TReplaceFlags.rfIgnoreCase) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var sb = new System.Text.StringBuilder();
            int start = 0, p;
            while ((p = S.IndexOf(OldPattern, start, cmp)) >= 0)
            {
                sb.Append(S, start, p - start).Append(NewPattern);
                start = p + OldPattern.Length;
                if ((Flags & TReplaceFlags.rfReplaceAll) == 0) break;
            }
            return sb.Append(S, start, S.Length - start).ToString();
        }

        static int LastDelimiter(string s)
        {
            return Math.Max(s.LastIndexOf('\\'), Math.Max(s.LastIndexOf('/'), s.LastIndexOf(':')));
        }

        public static string ExtractFilePath(string FileName)
        {
            string s = FileName ?? "";
            return s.Substring(0, LastDelimiter(s) + 1);
        }

        public static string ExtractFileName(string FileName)
        {
            string s = FileName ?? "";
            return s.Substring(LastDelimiter(s) + 1);
        }

        public static string ExtractFileExt(string FileName)
        {
            string s = ExtractFileName(FileName);
            int p = s.LastIndexOf('.');
            return p < 0 ? "" : s.Substring(p);
        }

        public static bool FileExists(string FileName) => !string.IsNullOrEmpty(FileName) && File.Exists(FileName);
        public static bool DirectoryExists(string Directory) => !string.IsNullOrEmpty(Directory) && System.IO.Directory.Exists(Directory);

        public static bool ForceDirectories(string Dir)
        {
            try { Directory.CreateDirectory(Dir); return true; }
            catch (Exception) { return false; }
        }

        public static bool DeleteFile(string FileName)
        {
            try
            {
                if (!File.Exists(FileName)) return false;
                File.Delete(FileName);
                return true;
            }
            catch (Exception) { return false; }
        }

        public static bool RenameFile(string OldName, string NewName)
        {
            try { File.Move(OldName, NewName); return true; }
            catch (Exception) { return false; }
        }
    }
}

namespace Borland.Vcl.Types
{
    public struct TRect
    {
        public int Left, Top, Right, Bottom;
        public TRect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    public struct TPoint
    {
        public int X, Y;
        public TPoint(int x, int y) { X = x; Y = y; }
    }
}

namespace Borland.Vcl.Windows
{
    using System;
    using System.IO;
    using System.Text;
    using Borland.Delphi.System;

    [Flags]
    public enum TOwnerDrawState { odSelected = 1, odGrayed = 2, odDisabled = 4, odChecked = 8, odFocused = 16, odDefault = 32, odComboBoxEdit = 64 }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public class HWNDAttribute : Attribute { }

    public struct _WIN32_FIND_DATA
    {
        public uint dwFileAttributes;
        public long nFileSizeHigh;
        public string cFileName;
    }

    public static class Unit
    {
        public const int IDOK = 1, IDCANCEL = 2, IDYES = 6, IDNO = 7;
        public const int MB_OK = 0, MB_YESNOCANCEL = 3, MB_YESNO = 4, MB_ICONQUESTION = 0x20;
        public const int SW_HIDE = 0, SW_SHOW = 5;

        public static LongBool CopyFile(string ExistingFileName, string NewFileName, LongBool FailIfExists)
        {
            try
            {
                if (FailIfExists && File.Exists(NewFileName)) return false;
                File.Copy(ExistingFileName, NewFileName, true);
                return true;
            }
            catch (Exception) { return false; }
        }

        public static LongBool DeleteFile(string FileName) => SysUtils.Unit.DeleteFile(FileName);

        public static LongBool RemoveDirectory(string PathName)
        {
            try { Directory.Delete(PathName); return true; }
            catch (Exception) { return false; }
        }

        /// <summary>This file system has no 8.3 names: the long path is the short path.</summary>
        public static uint GetShortPathName(string LongPath, StringBuilder ShortPath, uint Buffer)
        {
            // Buffer is ignored and the whole path is always copied, whereas the Win32 call copies
            // nothing when the buffer is too small and returns the size it needs.
            if (!File.Exists(LongPath) && !Directory.Exists(LongPath)) return 0;
            ShortPath.Clear();
            ShortPath.Append(LongPath);
            return (uint)LongPath.Length;
        }

        /// <summary>Restarting or shutting down the machine is not done here: nothing happens and
        /// the call reports that it did not succeed.</summary>
        public static LongBool ExitWindowsEx(uint uFlags, uint dwReserved) => false;

        static uint cursor;
        public static uint LoadCursor(int hInstance, int CursorName) => (uint)CursorName;
        /// <summary>
        /// Only the handle is kept and the visible cursor does not change as with Win32 SetCursor;
        /// LoadCursor hands back the cursor id itself.
        /// </summary>
        public static uint SetCursor(uint Cursor) { uint old = cursor; cursor = Cursor; return old; }

        public static LongBool LockWindowUpdate(IntPtr hWndLock) => true;
        public static LongBool LockWindowUpdate(int hWndLock) => true;

        /// <summary>Message 0 to the application window wakes its message loop.</summary>
        public static int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            // The window and message number are ignored: every call only signals the event and
            // returns 0, and nothing reaches a window procedure.
            Classes.Unit.SignalSyncEvent();
            return 0;
        }

        static readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.Queue<string>> searches =
            new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Queue<string>>();
        static int nextSearch = 1;

        /// <summary>Finds the files and folders matching a mask, "." and ".." first as Windows lists them.</summary>
        public static int FindFirstFile(string FileName, out _WIN32_FIND_DATA FindFileData)
        {
            FindFileData = new _WIN32_FIND_DATA();
            string dir = SysUtils.Unit.ExtractFilePath(FileName);
            string mask = SysUtils.Unit.ExtractFileName(FileName);
            if (!Directory.Exists(dir)) return -1;
            var q = new System.Collections.Generic.Queue<string>();
            if (mask == "*.*" || mask == "*") { q.Enqueue("."); q.Enqueue(".."); }
            foreach (var e in Directory.GetFileSystemEntries(dir, mask == "*.*" ? "*" : mask)) q.Enqueue(Path.GetFileName(e));
            int h = nextSearch++;
            searches[h] = q;
            return FindNextFile(h, out FindFileData) != 0 ? h : -1;
        }

        public static int FindNextFile(int hFindFile, out _WIN32_FIND_DATA FindFileData)
        {
            FindFileData = new _WIN32_FIND_DATA();
            System.Collections.Generic.Queue<string> q;
            if (!searches.TryGetValue(hFindFile, out q) || q.Count == 0) return 0;
            // Only the name is set; attributes and size stay zero, so folders lack the directory
            // flag that Win32 gives them.
            FindFileData.cFileName = q.Dequeue();
            return 1;
        }

        public static LongBool FindClose(int hFindFile) => searches.Remove(hFindFile);

        public static void InflateRect(ref Types.TRect R, int dx, int dy)
        {
            R.Left -= dx; R.Right += dx; R.Top -= dy; R.Bottom += dy;
        }

        // Native libraries are loaded with the dynamic linker; the path keeps Windows backslashes
        // in the program, so they are turned into slashes for it.
        [System.Runtime.InteropServices.DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string fileName, int flags);
        [System.Runtime.InteropServices.DllImport("libdl.so.2")]
        static extern IntPtr dlsym(IntPtr handle, string symbol);
        [System.Runtime.InteropServices.DllImport("libdl.so.2")]
        static extern int dlclose(IntPtr handle);

        public static IntPtr LoadLibrary(string LibFileName) => dlopen(LibFileName.Replace('\\', '/'), 2);
        public static IntPtr GetProcAddress(IntPtr hModule, string ProcName) => dlsym(hModule, ProcName);
        public static LongBool FreeLibrary(IntPtr hLibModule) => dlclose(hLibModule) == 0;
    }
}

namespace Borland.Vcl.Registry
{
    using System;
    using Microsoft.Win32;
    using Borland.Vcl.Classes;

    /// <summary>Registry access on Microsoft.Win32.Registry (Mono keeps its own registry store).</summary>
    public class TRegistry
    {
        public uint RootKey = 0x80000001;
        public int Access;
        RegistryKey current;

        public TRegistry() { }

        RegistryKey Root()
        {
            switch (RootKey)
            {
                case 0x80000000: return Microsoft.Win32.Registry.ClassesRoot;
                case 0x80000002: return Microsoft.Win32.Registry.LocalMachine;
                case 0x80000003: return Microsoft.Win32.Registry.Users;
                case 0x80000005: return Microsoft.Win32.Registry.CurrentConfig;
                default: return Microsoft.Win32.Registry.CurrentUser;
            }
        }

        public bool OpenKeyReadOnly(string Key)
        {
            // The key is always opened from the root, because the current key is closed first;
            // Delphi's TRegistry opens a key with no leading backslash relative to the current
            // one.
            CloseKey();
            current = Root().OpenSubKey(Key.TrimStart('\\'), false);
            return current != null;
        }

        public bool OpenKey(string Key, bool CanCreate)
        {
            CloseKey();
            current = CanCreate ? Root().CreateSubKey(Key.TrimStart('\\')) : Root().OpenSubKey(Key.TrimStart('\\'), true);
            return current != null;
        }

        public void GetKeyNames(TStrings Strings)
        {
            Strings.Clear();
            if (current != null) foreach (var n in current.GetSubKeyNames()) Strings.Add(n);
        }

        public string ReadString(string Name) => current?.GetValue(Name ?? "") as string ?? "";
        public void WriteString(string Name, string Value) => current.SetValue(Name ?? "", Value ?? "");

        public void CloseKey()
        {
            current?.Close();
            current = null;
        }

        public void Free() => CloseKey();
    }
}

namespace Borland.Vcl.RTLConsts
{
    public static class Unit
    {
        public const string SThreadError = "Thread Error: %s";
    }
}

namespace Borland.Vcl.TypInfo
{
    using System;
    using Borland.Delphi.System;

    public class EMethodPropertyError : Exception
    {
        public EMethodPropertyError() { }
        public EMethodPropertyError(string message) : base(message) { }
        public EMethodPropertyError(string message, Exception innerException) : base(message, innerException) { }

        public class Meta : TClassRef
        {
            public static Meta Instance = new Meta();
            public Meta() { FInstanceTypeHandle = typeof(EMethodPropertyError).TypeHandle; }
            public virtual object Create() => new EMethodPropertyError();
            public virtual object Create(string message) => new EMethodPropertyError(message);
            public virtual object Create(string message, Exception innerException) => new EMethodPropertyError(message, innerException);
        }
    }

    public static class Unit { }
}

namespace Borland.Vcl.WinUtils
{
    public static class Unit
    {
        /// <summary>
        /// A fixed value, not a handle read from the loaded module.
        /// </summary>
        public static uint HInstance() => 0x400000;
    }
}

namespace Borland.Vcl.CommDlg
{
    using System;
    using System.Runtime.InteropServices;

    public delegate uint TFNCommDlgHook(uint Wnd, uint Msg, int WParam, int LParam);

    public static class Unit
    {
        /// <summary>The colour dialog, shown with the framework's own colour picker.</summary>
        public static Borland.Delphi.System.LongBool ChooseColor(IntPtr ChooseColorData)
        {
            // The record is packed: size, owner, instance, then the colour at offset 12.
            int rgb = Marshal.ReadInt32(ChooseColorData, 12);
            using (var dlg = new System.Windows.Forms.ColorDialog())
            {
                dlg.FullOpen = true;
                dlg.Color = System.Drawing.Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
                rgb = dlg.Color.R | dlg.Color.G << 8 | dlg.Color.B << 16;
            }
            Marshal.WriteInt32(ChooseColorData, 12, rgb);
            return true;
        }
    }
}

namespace Borland.Vcl.ShellAPI
{
    using System;
    using System.Diagnostics;

    public static class Unit
    {
        /// <summary>Starts a program, or opens a document or folder with the desktop's opener; paths may come quoted.</summary>
        public static int ShellExecute(IntPtr hWnd, string Operation, string FileName, string Parameters, string Directory, int ShowCmd)
        {
            try
            {
                string file = (FileName ?? "").Trim('"').Replace('\\', '/');
                string dir = (Directory ?? "").Trim('"').Replace('\\', '/');
                var psi = new ProcessStartInfo { UseShellExecute = false };
                if (System.IO.Directory.Exists(file) || !file.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                {
                    psi.FileName = "xdg-open";
                    psi.Arguments = "\"" + file + "\"";
                }
                else
                {
                    psi.FileName = "mono";
                    psi.Arguments = "\"" + file + "\" " + (Parameters ?? "").Replace('\\', '/');
                }
                if (System.IO.Directory.Exists(dir)) psi.WorkingDirectory = dir;
                Process.Start(psi);
                // Operation and ShowCmd are ignored, success gives a fixed 42 and every failure 2,
                // whereas the Win32 call returns a code that depends on the cause.
                return 42;
            }
            catch (Exception) { return 2; }
        }

        /// <summary>No system image list here: an empty icon and a zero handle.</summary>
        public static uint SHGetFileInfo<T>(string Path, uint FileAttributes, out T Info, uint InfoSize, uint Flags) where T : struct
        {
            Info = default(T);
            return 0;
        }
    }
}

namespace Borland.Vcl.MMSystem
{
    using System;
    using System.Diagnostics;
    using System.Text;

    public static class Unit
    {
        /// <summary>Plays a sound file with the machine's player when there is one; silent otherwise.</summary>
        public static bool PlaySound(string Sound, int hmod, int Flags)
        {
            try
            {
                // hmod and Flags are ignored, so the sound always plays in the background, unlike
                // Win32 PlaySound, where SND_SYNC waits for it to finish.
                if (!System.IO.File.Exists(Sound)) return false;
                Process.Start(new ProcessStartInfo("aplay", "-q \"" + Sound.Replace('\\', '/') + "\"") { UseShellExecute = false, RedirectStandardError = true });
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>Media commands ("play x", "stop x"): no MIDI device here, so they report success.</summary>
        public static uint mciSendString(string Command, StringBuilder ReturnString, uint ReturnLength, uint Callback) => 0;
    }
}
