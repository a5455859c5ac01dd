// Stand-in for Borland's Delphi for .NET runtime (Borland.Delphi.System): the class-reference root,
// the object helper, LongBool, the Delphi text file and the run-time functions the program calls.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("qualara")]

namespace Borland.Delphi.System
{
    using global::System;
    using global::System.IO;
    using global::System.Reflection;

    /// <summary>Root of every class reference ("class of") object.</summary>
    public class TClassRef
    {
        protected internal RuntimeTypeHandle FInstanceTypeHandle;
        protected internal TClassRef FClassParent;
        public TClassRef() { }
        public Type InstanceType => Type.GetTypeFromHandle(FInstanceTypeHandle);
    }

    public class TClass { }

    [AttributeUsage(AttributeTargets.All)]
    public class TAliasTypeAttribute : Attribute
    {
        public TAliasTypeAttribute(Type t) { }
    }

    public static class TObjectHelper
    {
        public static void Free(object o)
        {
            if (o is IDisposable d && !(o is global::Borland.Vcl.Classes.TStrings)) d.Dispose();
        }

        public static TClassRef ClassType(object o) => Unit.ClassOf(o);
        public static string ClassName(TClassRef c) => c?.InstanceType.Name;
        public static bool ClassNameIs(TClassRef c, string name) => string.Equals(ClassName(c), name, StringComparison.OrdinalIgnoreCase);
        public static TClassRef ClassParent(TClassRef c) => c?.FClassParent;
        public static Type ClassInfo(TClassRef c) => c?.InstanceType;

        public static bool InheritsFrom(TClassRef c, TClassRef a)
        {
            for (; c != null; c = c.FClassParent) if (c == a) return true;
            return false;
        }

        public static MemberInfo MethodAddress(TClassRef c, string name) => c?.InstanceType.GetMethod(name);
        public static string MethodName(TClassRef c, MemberInfo m) => m?.Name;
        public static object FieldAddress(object o, string name) => o.GetType().GetField(name)?.GetValue(o);
        /// <summary>
        /// Dispatch does nothing in this stub; Delphi's TObject.Dispatch calls the object's message
        /// method whose ID matches the message, or DefaultHandler when none matches.
        /// </summary>
        public static void Dispatch(object o, ref object message) { }
    }

    /// <summary>Delphi's 32-bit boolean.</summary>
    public struct LongBool
    {
        readonly int value;
        LongBool(int v) { value = v; }
        public static explicit operator LongBool(int v) => new LongBool(v);
        public static explicit operator int(LongBool b) => b.value;
        public static implicit operator LongBool(bool b) => new LongBool(b ? 1 : 0);
        public static implicit operator bool(LongBool b) => b.value != 0;
    }

    /// <summary>Delphi text file: AssignFile, Reset/Rewrite, line reads and writes, CloseFile.</summary>
    public class Text
    {
        internal string FileName;
        TextReader reader;
        TextWriter writer;

        internal Text(string name) { FileName = name; }

        internal void OpenRead() { Close(); reader = new StreamReader(FileName); }
        internal void OpenWrite() { Close(); writer = new StreamWriter(FileName, false); }

        internal void Close()
        {
            reader?.Dispose(); reader = null;
            writer?.Dispose(); writer = null;
        }

        /// <summary>The rest of the current line; the line end is left for ReadLn.</summary>
        public string ReadWideString()
        {
            var sb = new global::System.Text.StringBuilder();
            int c;
            while ((c = reader.Peek()) != -1 && c != '\r' && c != '\n') sb.Append((char)reader.Read());
            return sb.ToString();
        }

        public void ReadLn()
        {
            int c;
            while ((c = reader.Read()) != -1 && c != '\n') { }
        }

        public bool Eof() => reader == null || reader.Peek() == -1;

        /// <summary>
        /// This stub ignores the width here and in the next three writes; Delphi's Write with a
        /// width pads the value on the left with blanks up to that width.
        /// </summary>
        public Text WriteWideString(string s, int width) { writer.Write(s ?? ""); return this; }
        public Text WriteWideChar(char c, int width) { writer.Write(c); return this; }
        public Text WriteInteger(int i, int width) { writer.Write(i); return this; }
        public Text WriteBoolean(bool b, int width) { writer.Write(b ? "TRUE" : "FALSE"); return this; }
        public Text WriteLn() { writer.Write("\r\n"); return this; }
    }

    public static class Unit
    {
        public static object ExceptObject;
        static readonly global::System.Threading.Thread mainThread = global::System.Threading.Thread.CurrentThread;
        static global::System.Threading.Thread uiThread;

        /// <summary>The thread that runs the forms; set when the application is initialized.</summary>
        public static global::System.Threading.Thread MainThread() => uiThread ?? mainThread;
        public static void SetMainThread(global::System.Threading.Thread t) { uiThread = t; }

        /// <summary>The class reference object of an instance's class, if the class declares one.</summary>
        public static TClassRef ClassOf(object o)
        {
            for (var t = o?.GetType(); t != null; t = t.BaseType)
                foreach (var n in t.GetNestedTypes())
                    if (typeof(TClassRef).IsAssignableFrom(n))
                        foreach (var f in n.GetFields(BindingFlags.Public | BindingFlags.Static))
                            if (typeof(TClassRef).IsAssignableFrom(f.FieldType))
                            {
                                RuntimeHelpers.RunClassConstructor(n.TypeHandle);
                                if (f.GetValue(null) is TClassRef r && r.InstanceType == t) return r;
                            }
            return null;
        }

        /// <summary>Delphi string compare; nil and '' are the same string.</summary>
        public static int CompareStrings(string a, string b) => string.CompareOrdinal(a ?? "", b ?? "");

        /// <summary>Copy(s, index, count) with a 1-based index.</summary>
        public static string Copy(string s, int index, int count)
        {
            s = s ?? "";
            if (index < 1) index = 1;
            if (count <= 0 || index > s.Length) return "";
            return s.Substring(index - 1, Math.Min(count, s.Length - index + 1));
        }

        /// <summary>Delete(s, index, count) with a 1-based index.</summary>
        public static void Delete(ref string s, int index, int count)
        {
            s = s ?? "";
            if (index < 1 || index > s.Length || count <= 0) return;
            s = s.Remove(index - 1, Math.Min(count, s.Length - index + 1));
        }

        public static string CharToString(char c) => c.ToString();

        /// <summary>Set-size conversion; the program's sets fit one byte.</summary>
        public static int ResizeSet(byte value, int a, int b, int c, int d) => value;

        public static int Pos(string sub, string s)
        {
            if (string.IsNullOrEmpty(sub) || s == null) return 0;
            return s.IndexOf(sub, StringComparison.Ordinal) + 1;
        }

        /// <summary>
        /// Index 0 gives the main form's assembly file here, not the running executable's full path
        /// that Delphi gives.
        /// </summary>
        public static string ParamStr(int i)
        {
            var args = Environment.GetCommandLineArgs();
            // The program is the assembly of its main form (the entry assembly until one exists).
            if (i == 0) return global::Borland.Vcl.Forms.Unit.Application.MainForm?.GetType().Assembly.Location ?? Assembly.GetEntryAssembly()?.Location ?? args[0];
            return i < args.Length ? args[i] : "";
        }

        public static void AssignFile(ref Text f, string name) { f = new Text(name); }
        public static void Reset(Text f) => f.OpenRead();
        public static void Rewrite(Text f) => f.OpenWrite();
        public static void CloseFile(Text f) => f.Close();
        public static void Erase(ref Text f) { f.Close(); File.Delete(f.FileName); }
    }
}
