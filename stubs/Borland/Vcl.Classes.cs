// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.Classes): string lists, lists, file
// streams, the component base with the components it owns, reading a form layout from a file, and
// the queue that TThread.Synchronize hands calls through.
namespace Borland.Vcl.Classes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using Borland.Delphi.System;

    public delegate void TNotifyEvent(object Sender);
    public delegate void TThreadMethod();

    public enum TThreadPriority : byte { tpIdle, tpLowest, tpLower, tpNormal, tpHigher, tpHighest, tpTimeCritical }

    public struct TSynchronizeRecord
    {
        public object FThread;
        public TThreadMethod FMethod;
        public object FSynchronizeException;
    }

    public struct TSyncProc
    {
        public ManualResetEvent Signal;
        public bool Queued;
        public TSynchronizeRecord SyncRec;
    }

    [Flags]
    public enum TShiftState { ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64 }

    public enum TDuplicates { dupIgnore, dupAccept, dupError }

    public struct TIdentMapEntry
    {
        public int Value;
        public string Name;
        public TIdentMapEntry(int value, string name) { Value = value; Name = name; }
    }

    /// <summary>Delphi's string list: strings with an optional object each.</summary>
    public class TStrings : Borland.Vcl.Forms.IStringsLoadable
    {
        protected readonly List<string> strings = new List<string>();
        protected readonly List<object> objects = new List<object>();

        /// <summary>Called after each change, so a control showing the list can follow it.</summary>
        protected virtual void Inserted(int Index) { }
        protected virtual void Deleted(int Index) { }
        protected virtual void Put(int Index) { }
        protected virtual void Reset() { }

        /// <summary>Called before each read, so a list backed by a control can take in the user's edits.</summary>
        protected virtual void Fetch() { }

        public int Count { get { Fetch(); return strings.Count; } }

        public string this[int Index]
        {
            get => get_Strings(Index);
            set => set_Strings(Index, value);
        }

        public string get_Strings(int Index) { Fetch(); return strings[Index]; }

        public void set_Strings(int Index, string S)
        {
            Fetch();
            strings[Index] = S ?? "";
            Put(Index);
        }

        public object get_Objects(int Index) => objects[Index];
        public void set_Objects(int Index, object O) { objects[Index] = O; }

        public int Add(string S) => AddObject(S, null);

        public virtual int AddObject(string S, object O)
        {
            Fetch();
            strings.Add(S ?? "");
            objects.Add(O);
            Inserted(strings.Count - 1);
            return strings.Count - 1;
        }

        /// <summary>
        /// This stub lets Insert run on a sorted TStringList, which can break its order; Delphi's
        /// TStringList raises EStringListError when Insert is called on a sorted list.
        /// </summary>
        public void Insert(int Index, string S)
        {
            Fetch();
            strings.Insert(Index, S ?? "");
            objects.Insert(Index, null);
            Inserted(Index);
        }

        public void Delete(int Index)
        {
            Fetch();
            strings.RemoveAt(Index);
            objects.RemoveAt(Index);
            Deleted(Index);
        }

        public void Clear()
        {
            strings.Clear();
            objects.Clear();
            Reset();
        }

        public virtual int IndexOf(string S)
        {
            Fetch();
            for (int i = 0; i < strings.Count; i++) if (Same(strings[i], S)) return i;
            return -1;
        }

        /// <summary>
        /// The comparison here is ordinal and ignores case; Delphi's TStrings compares with
        /// AnsiCompareText, which follows the user's locale.
        /// </summary>
        protected virtual bool Same(string a, string b) => string.Equals(a, b ?? "", StringComparison.OrdinalIgnoreCase);

        public string get_Values(string Name)
        {
            int i = IndexOfName(Name);
            return i < 0 ? "" : strings[i].Substring(strings[i].IndexOf('=') + 1);
        }

        public void set_Values(string Name, string Value)
        {
            int i = IndexOfName(Name);
            if (string.IsNullOrEmpty(Value)) { if (i >= 0) Delete(i); }
            else if (i < 0) Add(Name + "=" + Value);
            else set_Strings(i, Name + "=" + Value);
        }

        int IndexOfName(string Name)
        {
            Fetch();
            for (int i = 0; i < strings.Count; i++)
            {
                int p = strings[i].IndexOf('=');
                if (p >= 0 && Same(strings[i].Substring(0, p), Name)) return i;
            }
            return -1;
        }

        public void Assign(TStrings Source)
        {
            Source.Fetch();
            SetAll(Source.strings, Source.objects);
        }

        /// <summary>Replaces the whole list at once.</summary>
        protected void SetAll(IList<string> s, IList<object> o)
        {
            var ss = new List<string>(s);
            var oo = o != null ? new List<object>(o) : new List<object>(new object[ss.Count]);
            strings.Clear();
            objects.Clear();
            strings.AddRange(ss);
            objects.AddRange(oo);
            Reset();
        }

        /// <summary>Replaces the list without telling a control (it already shows these strings).</summary>
        protected void Refill(IList<string> s)
        {
            strings.Clear();
            objects.Clear();
            strings.AddRange(s);
            objects.AddRange(new object[s.Count]);
        }

        public void AddStrings(TStrings Source)
        {
            for (int i = 0; i < Source.Count; i++) AddObject(Source.strings[i], Source.objects[i]);
        }

        public void LoadStrings(IList<string> Lines)
        {
            foreach (var l in Lines) Add(l);
        }

        /// <summary>Comma-separated; items with blanks, commas or quotes are double-quoted.</summary>
        public string CommaText
        {
            get
            {
                Fetch();
                var parts = new List<string>();
                foreach (var s in strings)
                    parts.Add(s.Length == 0 || s.IndexOfAny(new[] { ' ', ',', '"', '\t' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s);
                return string.Join(",", parts);
            }
            set
            {
                var items = new List<string>();
                string v = value ?? "";
                int i = 0;
                while (i < v.Length)
                {
                    while (i < v.Length && (v[i] == ' ' || v[i] == ',')) i++;
                    if (i >= v.Length) break;
                    var sb = new System.Text.StringBuilder();
                    if (v[i] == '"')
                    {
                        i++;
                        while (i < v.Length)
                        {
                            if (v[i] == '"')
                            {
                                if (i + 1 < v.Length && v[i + 1] == '"') { sb.Append('"'); i += 2; continue; }
                                i++;
                                break;
                            }
                            sb.Append(v[i++]);
                        }
                    }
                    else
                        while (i < v.Length && v[i] != ',' && v[i] != ' ') sb.Append(v[i++]);
                    items.Add(sb.ToString());
                }
                SetAll(items, null);
            }
        }

        public string Text
        {
            get { Fetch(); return string.Concat(strings.ConvertAll(s => s + "\r\n")); }
            set
            {
                var items = new List<string>();
                if (!string.IsNullOrEmpty(value))
                {
                    // Only line feeds split lines here, so a lone carriage return stays inside a
                    // line; Delphi's SetTextStr breaks lines at CR, LF or CRLF.
                    var lines = value.Replace("\r\n", "\n").Split('\n');
                    int n = lines.Length;
                    if (lines[n - 1].Length == 0) n--;
                    for (int i = 0; i < n; i++) items.Add(lines[i]);
                }
                SetAll(items, null);
            }
        }

        public void SaveToFile(string FileName) => File.WriteAllText(FileName, Text);
        public void LoadFromFile(string FileName) => Text = File.ReadAllText(FileName);

        /// <summary>Freeing leaves the strings readable; the garbage collector owns the memory.</summary>
        public void Free() { }
    }

    public class TStringList : TStrings
    {
        bool sorted;
        public TDuplicates Duplicates = TDuplicates.dupIgnore;
        public bool CaseSensitive;

        public TStringList() { }

        public bool Sorted
        {
            get => sorted;
            set { sorted = value; if (value) Sort(); }
        }

        protected override bool Same(string a, string b) =>
            string.Equals(a, b ?? "", CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);

        public override int AddObject(string S, object O)
        {
            if (!sorted) return base.AddObject(S, O);
            int i = IndexOf(S);
            if (i >= 0 && Duplicates == TDuplicates.dupIgnore) return i;
            // This stub throws a plain Exception; Delphi raises EStringListError here.
            if (i >= 0 && Duplicates == TDuplicates.dupError) throw new Exception("String list does not allow duplicates");
            i = 0;
            while (i < strings.Count && Compare(strings[i], S ?? "") <= 0) i++;
            strings.Insert(i, S ?? "");
            objects.Insert(i, O);
            Inserted(i);
            return i;
        }

        /// <summary>
        /// The comparison here is ordinal; Delphi's TStringList compares with AnsiCompareStr or
        /// AnsiCompareText, which follow the locale.
        /// </summary>
        int Compare(string a, string b) => CaseSensitive ? string.CompareOrdinal(a, b) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);

        public void Sort()
        {
            var pairs = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < strings.Count; i++) pairs.Add(new KeyValuePair<string, object>(strings[i], objects[i]));
            pairs.Sort((x, y) => Compare(x.Key, y.Key));
            strings.Clear();
            objects.Clear();
            foreach (var p in pairs) { strings.Add(p.Key); objects.Add(p.Value); }
            Reset();
        }
    }

    public class TList
    {
        readonly List<object> items = new List<object>();
        public TList() { }
        public int Count => items.Count;
        public object this[int Index] { get => items[Index]; set => items[Index] = value; }
        public int Add(object Item) { items.Add(Item); return items.Count - 1; }
        public void Delete(int Index) => items.RemoveAt(Index);
        public void Clear() => items.Clear();
        public int IndexOf(object Item) => items.IndexOf(Item);
        public void Free() { }
    }

    public class TStream
    {
        protected Stream stream;
        public long Size => stream.Length;
        public long Position { get => stream.Position; set => stream.Position = value; }
        public int Read(ref byte[] Buffer, int Offset, int Count) => stream.Read(Buffer, Offset, Count);
        public int Write(byte[] Buffer, int Offset, int Count) { stream.Write(Buffer, Offset, Count); return Count; }

        /// <summary>Copies Count bytes from Source's position; 0 copies the whole of Source.</summary>
        public long CopyFrom(TStream Source, long Count)
        {
            if (Count == 0) { Source.Position = 0; Count = Source.Size; }
            var buffer = new byte[81920];
            long left = Count;
            while (left > 0)
            {
                int n = Source.stream.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                if (n <= 0) break;
                stream.Write(buffer, 0, n);
                left -= n;
            }
            return Count - left;
        }

        public void Free() => stream?.Dispose();
    }

    public class TFileStream : TStream
    {
        public const int fmCreate = 0xFFFF;

        /// <summary>Mode fmCreate (0xFFFF) creates or truncates; otherwise the low bits pick read, write or both.</summary>
        public TFileStream(string FileName, int Mode)
        {
            if (Mode == fmCreate) stream = new FileStream(FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            else
            {
                var access = (Mode & 3) == 1 ? FileAccess.Write : (Mode & 3) == 2 ? FileAccess.ReadWrite : FileAccess.Read;
                // Share bits in Mode (fmShareExclusive, fmShareDenyWrite, fmShareDenyNone and the
                // like) are ignored here: read access shares reading and other access shares
                // nothing, while Delphi opens the file with the share mode those bits ask for.
                stream = new FileStream(FileName, FileMode.Open, access, access == FileAccess.Read ? FileShare.Read : FileShare.None);
            }
        }
    }

    public class EFilerError : Exception
    {
        public EFilerError() { }
        public EFilerError(string message) : base(message) { }
        public EFilerError(string message, Exception innerException) : base(message, innerException) { }

        public class Meta : TClassRef
        {
            public static Meta Instance = new Meta();
            public Meta() { FInstanceTypeHandle = typeof(EFilerError).TypeHandle; }
            public virtual object Create() => new EFilerError();
            public virtual object Create(string message) => new EFilerError(message);
            public virtual object Create(string message, Exception innerException) => new EFilerError(message, innerException);
        }
    }

    public class EThread : Exception
    {
        public EThread(string message) : base(message) { }

        public static EThread CreateFmt(Meta Self, string Fmt, object[] Args) => new EThread(SysUtils.Unit.Format(Fmt, Args));

        public class Meta : TClassRef
        {
            public static Meta Instance = new Meta();
            public Meta() { FInstanceTypeHandle = typeof(EThread).TypeHandle; }
        }
    }

    /// <summary>Base of every component: owned by another component, freed with it.</summary>
    public class TComponent : Component
    {
        protected internal bool Disposed_;
        protected internal bool FLoading;
        public TComponent FOwner;
        public string Name = "";

        readonly List<TComponent> components = new List<TComponent>();

        public TComponent(Component AOwner)
        {
            FOwner = AOwner as TComponent;
            FOwner?.components.Add(this);
        }

        public TComponent() { }

        /// <summary>The components this one owns, in the order they were created.</summary>
        public int ComponentCount => components.Count;
        public TComponent get_Components(int Index) => components[Index];

        /// <summary>
        /// Only this component is freed and taken off its owner's list; the components it owns stay
        /// alive, unlike Delphi, whose TComponent destructor frees every component it owns.
        /// </summary>
        public new virtual void Dispose()
        {
            FOwner?.components.Remove(this);
            Disposed_ = true;
            base.Dispose();
        }

        public void Free() => Dispose();

        /// <summary>Called once a layout has set every property of the component.</summary>
        protected internal virtual void Loaded() { }
        internal void CallLoaded() => Loaded();
    }

    public static class Unit
    {
        /// <summary>
        /// Delphi maps tpIdle and tpTimeCritical to the Windows idle and time-critical priorities;
        /// .NET has neither, so here they fall to Lowest and Highest.
        /// </summary>
        public static readonly ThreadPriority[] Priorities =
        {
            ThreadPriority.Lowest, ThreadPriority.Lowest, ThreadPriority.BelowNormal, ThreadPriority.Normal,
            ThreadPriority.AboveNormal, ThreadPriority.Highest, ThreadPriority.Highest
        };

        public static readonly object ThreadLock = new object();
        public static TList SyncList;
        public static readonly AutoResetEvent SyncEvent = new AutoResetEvent(false);
        public static TNotifyEvent WakeMainThread;

        public static void SignalSyncEvent() => SyncEvent.Set();

        /// <summary>Runs the calls other threads queued for the main thread; true when one ran.</summary>
        public static bool CheckSynchronize(int Timeout = 0)
        {
            // Called from another thread, this stub returns false; Delphi's CheckSynchronize
            // raises EThread.
            if (Thread.CurrentThread != Borland.Delphi.System.Unit.MainThread()) return false;
            if (Timeout > 0) SyncEvent.WaitOne(Timeout);
            bool ran = false;
            while (true)
            {
                TSyncProc proc;
                Monitor.Enter(ThreadLock);
                try
                {
                    if (SyncList == null || SyncList.Count == 0) return ran;
                    proc = (TSyncProc)SyncList[0];
                    SyncList.Delete(0);
                }
                finally { Monitor.Exit(ThreadLock); }
                try { proc.SyncRec.FMethod(); }
                catch (Exception e)
                {
                    if (proc.Signal == null) throw;
                    proc.SyncRec.FSynchronizeException = e;
                }
                proc.Signal?.Set();
                ran = true;
            }
        }

        /// <summary>Reads a layout file (the text form format) into Instance, a form made empty by its
        /// CreateNew constructor: its components are created and its properties set.</summary>
        public static TComponent ReadComponentResFile(string FileName, TComponent Instance)
        {
            // Delphi's ReadComponentResFile reads a binary resource file as written by
            // WriteComponentResFile; this stub reads the text layout format instead.
            Borland.Vcl.Forms.DfmReader.LoadFile(FileName, (Borland.Vcl.Forms.TCustomForm)Instance);
            return Instance;
        }

        public static bool IntToIdent(int Int, ref string Ident, TIdentMapEntry[] Map)
        {
            foreach (var e in Map) if (e.Value == Int) { Ident = e.Name; return true; }
            return false;
        }
    }
}
