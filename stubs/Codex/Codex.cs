// Stand-in for the plug-in based compression engine the build uses: named compression profiles and
// merged archives. It hands on to Debian's 7-Zip (`7zz`, package 7zip). A profile is the plain text
// file profiles/<name>.7zip in the program's folder holding 7-Zip switches such as -mx=5.
namespace ZalnoZa.Codex
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Borland.Vcl.Classes;

    public static class Unit
    {
        /// <summary>Each archive is made by a 7zz run of its own: there is nothing to load.</summary>
        public static void LoadPlugIns() { }

        public static void FreePlugIns() { }

        static string ProfileFolder => Path.Combine(Path.GetDirectoryName(Borland.Delphi.System.Unit.ParamStr(0)), "profiles");

        static string ProfileFile(string Name, string Mask) => Path.Combine(ProfileFolder, Name + Path.GetExtension(Mask).ToLowerInvariant());

        /// <summary>The names of the profiles whose files match Mask's extension, as CommaText; returns
        /// the text's length and, when Buf is given, puts the text in it.</summary>
        public static int GetCompressionProfilesEx(string Mask, StringBuilder Buf)
        {
            var names = new TStringList();
            if (Directory.Exists(ProfileFolder))
                foreach (string f in Directory.GetFiles(ProfileFolder).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    if (string.Equals(Path.GetExtension(f), Path.GetExtension(Mask), StringComparison.OrdinalIgnoreCase))
                        names.Add(Path.GetFileNameWithoutExtension(f));
            string text = names.CommaText;
            if (Buf != null) Buf.Clear().Append(text);
            return text.Length;
        }

        /// <summary>Lets the user edit the profile's switches; OK writes the file (creating it when new).</summary>
        public static void EditCompressionProfile(string Mask, string Name)
        {
            string file = ProfileFile(Name, Mask);
            using (var form = new Form { Text = "Compression Profile - " + Name, ClientSize = new System.Drawing.Size(360, 70), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen })
            {
                var label = new Label { Text = "Switches:", Left = 8, Top = 11, Width = 64 };
                var box = new TextBox { Name = "Switches", Text = File.Exists(file) ? File.ReadAllText(file).Trim() : "", Left = 72, Top = 8, Width = 280 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 196, Top = 38 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 277, Top = 38 };
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK) return;
                Directory.CreateDirectory(ProfileFolder);
                File.WriteAllText(file, box.Text + "\n");
            }
        }

        /// <summary>Writes a new 7z archive of the Files (CommaText of paths, stored by name) and of the
        /// files the References (CommaText of folder\mask) match, stored with their paths below the
        /// mask's folder, compressed with the switches of the named profile.</summary>
        public static void CreateMergedArchive(string Archive, string References, string Files, string Profile)
        {
            var args = new List<string> { "a", "-t7z", "-bso0", "-bsp0" };
            args.AddRange(File.ReadAllText(ProfileFile(Profile, ".7zip")).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            args.Add("--");
            args.Add(ToolPath(Archive));
            foreach (string r in Items(References))
            {
                string mask = Borland.Vcl.SysUtils.Unit.ExtractFileName(r);
                // 7-Zip reads *.* literally (names with a dot); the caller means every file.
                args.Add(ToolPath(Borland.Vcl.SysUtils.Unit.ExtractFilePath(r)) + (mask == "*.*" ? "*" : mask));
            }
            // A file listed more than once is packed once.
            args.AddRange(Items(Files).Select(ToolPath).Distinct());
            File.Delete(ToolPath(Archive));
            Run7z(args, false).WaitForExit();
        }

        /// <summary>The items of a CommaText list, split on commas only: a web media block's mask comes
        /// unquoted as a short path, and this file system's short paths are the long ones, blanks and
        /// all.</summary>
        static IEnumerable<string> Items(string CommaText) =>
            Regex.Matches(CommaText, "\"((?:[^\"]|\"\")*)\"|[^,]+").Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value.Replace("\"\"", "\"") : m.Value.Trim()).Where(s => s.Length > 0);

        /// <summary>Starts 7zz with the arguments, its output read by the caller when Redirect is set.</summary>
        internal static Process Run7z(List<string> Args, bool Redirect)
        {
            var si = new ProcessStartInfo("7zz", string.Join(" ", Args.Select(a => "\"" + a + "\"")))
                { UseShellExecute = false, RedirectStandardOutput = Redirect };
            return Process.Start(si);
        }

        /// <summary>A path for 7zz: '/' for '\', and each part spelled as on disk, since callers may
        /// change a path's case (the program's own file calls ignore case).</summary>
        internal static string ToolPath(string FileName)
        {
            string p = FileName.Replace('\\', '/');
            string r = p.StartsWith("/") ? "/" : "";
            foreach (string part in p.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string dir = r.Length == 0 ? "." : r;
                string[] names = Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).ToArray() : new string[0];
                r += (names.Contains(part) ? part : names.FirstOrDefault(n => string.Equals(n, part, StringComparison.OrdinalIgnoreCase)) ?? part) + "/";
            }
            return p.EndsWith("/") ? r : r.TrimEnd('/');
        }
    }
}
