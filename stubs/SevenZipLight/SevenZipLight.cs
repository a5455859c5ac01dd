// Stand-in for the archive extractor the setup runtime uses to unpack downloaded media blocks. It
// hands on to Debian's 7-Zip (`7zz x`, package 7zip) and reports progress from its -bsp1 output.
namespace SevenZipLight
{
    using System;
    using System.Collections.Generic;
    using Codex = ZalnoZa.Codex.Unit;

    /// <summary>Called with the share of the archive extracted so far, 0 to 100.</summary>
    public delegate void TPROGRESSINDICATOR_CALLBACK(int Percent);

    public static class Unit
    {
        /// <summary>Extracts ArchiveName into TargetFolder with paths, overwriting files already there;
        /// true when 7zz succeeds. Only the archive, the folder and Progress are used: the program
        /// passes 0, no window, 2 and null for the others.</summary>
        public static bool ExtractArchive(string ArchiveName, int Flags, string TargetFolder, IntPtr Owner, uint Mode,
            object Reserved1, object Reserved2, object Reserved3, TPROGRESSINDICATOR_CALLBACK Progress, object Reserved4, object Reserved5)
        {
            var p = Codex.Run7z(new List<string> { "x", "-y", "-bso0", "-bse0", "-bsp1", "-o" + Codex.ToolPath(TargetFolder), "--", Codex.ToolPath(ArchiveName) }, true);
            // Progress comes as "NN% ..." pieces separated by backspaces.
            string piece = "";
            int c, last = -1;
            while ((c = p.StandardOutput.Read()) != -1)
                if (c == '%')
                {
                    int n;
                    if (int.TryParse(piece.Trim(), out n) && n != last) Progress(last = n);
                    piece = "";
                }
                else if (c == '\b' || c == '\r' || c == '\n') piece = "";
                else piece += (char)c;
            p.WaitForExit();
            if (p.ExitCode == 0 && last != 100) Progress(100);
            return p.ExitCode == 0;
        }
    }
}
