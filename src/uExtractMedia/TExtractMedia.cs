using System;

namespace uExtractMedia
{
    /// <summary>
    /// Thread for extracting media archives to a destination, updating progress and handling cleanup.
    /// </summary>
    public class TExtractMedia : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for media extraction thread.
        /// </summary>
        protected internal override void Execute()
        {
            Borland.Vcl.SysUtils.Unit.ForceDirectories(Unit.thxFolder);
            // Progress is reported through ExtractProgress, and the null arguments leave the
            // remaining options unset.
            Unit.thxResult = SevenZipLight.Unit.ExtractArchive(Unit.thxLocal, 0, Unit.thxFolder, default(IntPtr), 2U, null, null, null, new SevenZipLight.TPROGRESSINDICATOR_CALLBACK(Unit.ExtractProgress), null, null);
            // The archive is deleted only after a successful extract, so a failed run leaves it in
            // place for another attempt.
            if (Unit.thxResult) Borland.Vcl.SysUtils.Unit.DeleteFile(Unit.thxLocal);
            Unit.thxFinished = true;
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        public TExtractMedia(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}
