/*
 * Copies every file under the source's "offline" folder into an OFFLINE folder under thzFolder on
 * a worker thread, keeping the subfolder layout. The caller sets the uCopyMedia.Unit fields before
 * starting, and the thread reports progress, cancellation and result through them; thzFinished is
 * set both on cancel and on completion.
 */
using System;

namespace uCopyMedia
{
    /// <summary>
    /// Thread for copying media files to a destination, updating progress and handling cancellation.
    /// </summary>
    public class TCopyMedia : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for media copy thread.
        /// </summary>
        protected internal override void Execute()
        {
            Unit.thzResult = false;
            Unit.thzProgress = 0;
            // Falls back to thzLocal's parent folder when thzLocal has no "offline" subfolder.
            if (!uTrans.Unit.DirectoryExists(mUtils.Unit.AssertDir(Unit.thzLocal) + "offline")) Unit.thzLocal = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(mUtils.Unit.DeAssertDir(Unit.thzLocal)));
            Borland.Vcl.Classes.TStringList Files = mUtils.Unit.FindAllFilesEx(mUtils.Unit.AssertDir(Unit.thzLocal) + "offline\\*.*", true, false);
            for (int b = 1; b <= Files.Count; ++b)
            {
                // Percent shown before copying file b, e.g. with 4 files b=1 gives 1 and b=4 gives
                // 76, so it stays below 100 in the loop.
                Unit.thzProgress = (b - 1) * 100 / Files.Count + 1;
                if (Unit.thzCancelled)
                {
                    Files.Free();
                    Unit.thzFinished = true;
                    return;
                }
                string SubFolder = mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Files.get_Strings(b - 1)));
                // Cuts the source "offline\" prefix to leave the relative subfolder (empty for
                // top-level files); Math.Min keeps Substring in range.
                SubFolder = SubFolder.Substring(Math.Min((mUtils.Unit.AssertDir(Unit.thzLocal) + "offline\\").Length, SubFolder.Length));
                Borland.Vcl.SysUtils.Unit.ForceDirectories(Unit.thzFolder + "OFFLINE\\" + SubFolder);
                Unit.thzProgressText = Borland.Vcl.SysUtils.Unit.ExtractFileName(Files.get_Strings(b - 1)) + ", " + Borland.Vcl.SysUtils.Unit.IntToStr(Unit.thzProgress) + uTrans.Unit.msg20;
                // Passing true keeps any file already at the target instead of overwriting it.
                Borland.Vcl.Windows.Unit.CopyFile(Files.get_Strings(b - 1), Unit.thzFolder + "OFFLINE\\" + SubFolder + Borland.Vcl.SysUtils.Unit.ExtractFileName(Files.get_Strings(b - 1)), true);
            }
            Files.Free();
            Unit.thzResult = true;
            Unit.thzFinished = true;
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        public TCopyMedia(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}
