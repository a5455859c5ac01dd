// Stand-in for Borland's VCL for .NET runtime: the form layout reader. A form's layout is the
// resource "<FormClass>.dfm" of the form's assembly, in the Delphi text form format:
//   object Name: TClass / Prop = value / Items.Strings = ('a' 'b') / Cols = <item ... end> / end
// Each component is created by class name, its properties set, the form's field of the same name
// assigned, and each OnXxx = Handler bound to the form's method of that name.
namespace Borland.Vcl.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Controls;

    /// <summary>A value that reads a list of strings from a layout (Items.Strings = (...)).</summary>
    public interface IStringsLoadable
    {
        void LoadStrings(IList<string> Lines);
    }

    internal class DfmReader
    {
        readonly string text;
        int pos;
        readonly TCustomForm root;
        readonly List<Action> fixups = new List<Action>();
        readonly List<TComponent> created = new List<TComponent>();
        readonly Dictionary<string, TComponent> names = new Dictionary<string, TComponent>(StringComparer.OrdinalIgnoreCase);

        DfmReader(string text, TCustomForm root) { this.text = text; this.root = root; }

        internal static void Load(TCustomForm form)
        {
            var type = form.GetType();
            // Only the layout of the form's own class is read, while the VCL first loads the
            // layouts of the ancestor form classes.
            string resource = type.Name + ".dfm";
            using (var s = type.Assembly.GetManifestResourceStream(resource))
            {
                if (s == null) throw new EResNotFound("Resource " + resource + " not found");
                using (var r = new StreamReader(s)) new DfmReader(r.ReadToEnd(), form).Read();
            }
        }

        internal static void LoadFile(string FileName, TCustomForm form)
        {
            new DfmReader(File.ReadAllText(FileName), form).Read();
        }

        void Read()
        {
            root.FLoading = true;
            created.Add(root);
            Expect("object");
            ReadObjectBody(root, null);
            foreach (var f in fixups) f();
            foreach (var c in created) c.FLoading = false;
            foreach (var c in created) c.CallLoaded();
        }

        // ---- tokens ----

        void SkipBlanks()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        char Peek() { SkipBlanks(); return pos < text.Length ? text[pos] : '\0'; }

        string ReadIdent()
        {
            SkipBlanks();
            int start = pos;
            while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.')) pos++;
            if (start == pos) throw Error("identifier expected");
            return text.Substring(start, pos - start);
        }

        void Expect(string word)
        {
            string w = ReadIdent();
            if (!w.Equals(word, StringComparison.OrdinalIgnoreCase)) throw Error("'" + word + "' expected, found '" + w + "'");
        }

        void ExpectChar(char c)
        {
            if (Peek() != c) throw Error("'" + c + "' expected");
            pos++;
        }

        Exception Error(string msg)
        {
            int line = 1;
            for (int i = 0; i < pos && i < text.Length; i++) if (text[i] == '\n') line++;
            return new EParserError("Layout of " + root.GetType().Name + ", line " + line + ": " + msg);
        }

        bool AtWord(string word)
        {
            SkipBlanks();
            return string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (pos + word.Length >= text.Length || !char.IsLetterOrDigit(text[pos + word.Length]));
        }

        /// <summary>'quoted'#13#10'pieces' joined, with + between lines.</summary>
        string StringValue()
        {
            var sb = new StringBuilder();
            SkipBlanks();
            while (true)
            {
                char c = pos < text.Length ? text[pos] : '\0';
                if (c == '\'')
                {
                    pos++;
                    while (true)
                    {
                        if (pos >= text.Length) throw Error("unterminated string");
                        if (text[pos] == '\'')
                        {
                            if (pos + 1 < text.Length && text[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; }
                            pos++;
                            break;
                        }
                        sb.Append(text[pos++]);
                    }
                }
                else if (c == '#')
                {
                    pos++;
                    int start = pos;
                    while (pos < text.Length && char.IsDigit(text[pos])) pos++;
                    sb.Append((char)int.Parse(text.Substring(start, pos - start)));
                }
                else if (Peek() == '+') { pos++; SkipBlanks(); }
                else break;
            }
            return sb.ToString();
        }

        /// <summary>A value as read: string, long, double, identifier (Ident), set (List of Ident), list, collection.</summary>
        object Value()
        {
            char c = Peek();
            if (c == '\'' || c == '#') return StringValue();
            if (c == '-' || char.IsDigit(c))
            {
                int start = pos;
                pos++;
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.' || char.IsLetter(text[pos]))) pos++;
                string n = text.Substring(start, pos - start);
                if (n.Contains(".")) return double.Parse(n, System.Globalization.CultureInfo.InvariantCulture);
                return long.Parse(n);
            }
            if (c == '[')
            {
                pos++;
                var set = new List<string>();
                while (Peek() != ']')
                {
                    set.Add(ReadIdent());
                    if (Peek() == ',') pos++;
                }
                pos++;
                return set;
            }
            if (c == '(')
            {
                pos++;
                var list = new List<object>();
                while (Peek() != ')') list.Add(Value());
                pos++;
                return list.ToArray();
            }
            if (c == '<')
            {
                pos++;
                var items = new List<List<KeyValuePair<string, object>>>();
                while (Peek() != '>')
                {
                    Expect("item");
                    var props = new List<KeyValuePair<string, object>>();
                    while (!AtWord("end"))
                    {
                        string name = ReadIdent();
                        ExpectChar('=');
                        props.Add(new KeyValuePair<string, object>(name, Value()));
                    }
                    Expect("end");
                    items.Add(props);
                }
                pos++;
                return items;
            }
            if (c == '{')
            {
                // Binary property data in braces, such as an image's Data, is skipped and gives
                // null, so SetProperty leaves that property unset. The VCL reader loads this data
                // into the property.
                int end = text.IndexOf('}', pos);
                pos = end + 1;
                return null;
            }
            return new Ident(ReadIdent());
        }

        class Ident
        {
            public readonly string Name;
            public Ident(string name) { Name = name; }
        }

        // ---- objects ----

        /// <summary>Reads "Name: TClass" (or just "TClass"), the properties, the children and "end".</summary>
        void ReadObjectBody(TComponent self, TComponent parent)
        {
            string first = ReadIdent();
            if (Peek() == ':') { pos++; ReadIdent(); }
            if (self == root) root.Name = first;
            while (true)
            {
                if (AtWord("end")) { Expect("end"); return; }
                // An inherited child is created anew here, just like an object child. In a Delphi
                // layout, inherited names a component that the ancestor form already created, and
                // the entry only changes that component's properties.
                if (AtWord("object") || AtWord("inherited"))
                {
                    ReadIdent();
                    ReadChild(self);
                    continue;
                }
                string prop = ReadIdent();
                ExpectChar('=');
                object value = Value();
                SetProperty(self, prop, value);
            }
        }

        void ReadChild(TComponent parent)
        {
            int mark = pos;
            string first = ReadIdent();
            string name = "", cls = first;
            if (Peek() == ':') { pos++; name = first; cls = ReadIdent(); }
            pos = mark;
            var type = FindClass(cls);
            var child = (TComponent)Activator.CreateInstance(type, new object[] { root });
            child.FLoading = true;
            child.Name = name;
            created.Add(child);
            if (name.Length > 0)
            {
                names[name] = child;
                var field = FindField(root.GetType(), name);
                if (field != null && field.FieldType.IsAssignableFrom(type)) field.SetValue(root, child);
            }
            Adopt(parent, child);
            ReadObjectBody(child, parent);
        }

        static void Adopt(TComponent parent, TComponent child)
        {
            if (parent is IChildAdopter a && a.Adopt(child)) return;
            if (child is TControl c && parent is TWinControl w) c.Parent = w;
        }

        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>();

        Type FindClass(string name)
        {
            Type t;
            if (classes.TryGetValue(name, out t)) return t;
            foreach (var asm in new[] { typeof(TComponent).Assembly, root.GetType().Assembly })
                foreach (var type in asm.GetTypes())
                    if (type.Name == name && typeof(TComponent).IsAssignableFrom(type) && type.Namespace != null && type.Namespace.StartsWith("Borland.Vcl"))
                        return classes[name] = type;
            throw Error("class " + name + " not found");
        }

        static FieldInfo FindField(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }

        /// <summary>The most derived property or field of that name.</summary>
        static MemberInfo FindMember(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (p.Name == name && p.GetIndexParameters().Length == 0) return p;
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }

        static Type MemberType(MemberInfo m) => m is PropertyInfo p ? p.PropertyType : ((FieldInfo)m).FieldType;
        static object Get(MemberInfo m, object o) => m is PropertyInfo p ? p.GetValue(o, null) : ((FieldInfo)m).GetValue(o);

        static void Set(MemberInfo m, object o, object v)
        {
            if (m is PropertyInfo p) p.SetValue(o, v, null); else ((FieldInfo)m).SetValue(o, v);
        }

        void SetProperty(object target, string path, object value)
        {
            var parts = path.Split('.');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (parts[i + 1] == "Strings" && i + 1 == parts.Length - 1)
                {
                    var list = Get(Member(target, parts[i]), target);
                    var lines = new List<string>();
                    foreach (var o in (object[])value) lines.Add((string)o);
                    if (list is IStringsLoadable l) l.LoadStrings(lines);
                    else foreach (var s in lines) ((TStrings)list).Add(s);
                    return;
                }
                target = Get(Member(target, parts[i]), target);
            }
            var member = Member(target, parts[parts.Length - 1]);
            var type = MemberType(member);
            if (value == null) return;
            if (value is List<List<KeyValuePair<string, object>>> items)
            {
                var collection = Get(member, target);
                var add = collection.GetType().GetMethod("Add", Type.EmptyTypes);
                foreach (var props in items)
                {
                    var item = add.Invoke(collection, null);
                    foreach (var kv in props) SetProperty(item, kv.Key, kv.Value);
                }
                return;
            }
            if (typeof(Delegate).IsAssignableFrom(type))
            {
                string handler = ((Ident)value).Name;
                var method = root.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (method == null) throw Error("handler " + handler + " not found");
                Set(member, target, Delegate.CreateDelegate(type, root, method));
                return;
            }
            if (typeof(TComponent).IsAssignableFrom(type) && value is Ident reference)
            {
                var t = target;
                fixups.Add(() =>
                {
                    TComponent c;
                    if (!names.TryGetValue(reference.Name, out c)) throw Error("component " + reference.Name + " not found");
                    Set(member, t, c);
                });
                return;
            }
            Set(member, target, Convert(type, value));
        }

        MemberInfo Member(object target, string name)
        {
            var m = FindMember(target.GetType(), name);
            if (m == null) throw Error("property " + target.GetType().Name + "." + name + " not found");
            return m;
        }

        object Convert(Type type, object value)
        {
            if (type.IsEnum)
            {
                if (value is Ident id) return Enum.Parse(type, id.Name);
                if (value is List<string> set)
                {
                    long bits = 0;
                    foreach (var s in set) bits |= System.Convert.ToInt64(Enum.Parse(type, s));
                    return Enum.ToObject(type, bits);
                }
                return Enum.ToObject(type, System.Convert.ToInt64(value));
            }
            if (type == typeof(bool)) return ((Ident)value).Name.Equals("True", StringComparison.OrdinalIgnoreCase);
            if (type == typeof(string)) return value is Ident i ? i.Name : (string)value;
            if (value is Ident) throw Error("value " + ((Ident)value).Name + " does not fit " + type.Name);
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A component that takes its layout children in a way of its own (menus, pages ...).</summary>
    public interface IChildAdopter
    {
        bool Adopt(TComponent Child);
    }

    public class EParserError : Exception
    {
        public EParserError(string message) : base(message) { }
    }

    public class EResNotFound : Exception
    {
        public EResNotFound(string message) : base(message) { }
    }
}
