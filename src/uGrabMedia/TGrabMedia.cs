namespace uGrabMedia
{
    /// <summary>
    /// Thread for downloading media files from a remote server, updating progress and handling cancellation.
    /// </summary>
    public class TGrabMedia : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for media download thread.
        /// </summary>
        protected internal override void Execute()
        {
            // Only the folder part of the local path is created, since the download writes the
            // file itself.
            Borland.Vcl.SysUtils.Unit.ForceDirectories(mUtils.Unit.AssertDir(Borland.Vcl.SysUtils.Unit.ExtractFilePath(Unit.thyLocal)));
            SyncBegin();
            // Prep and clean calls bracket the download on this same thread; the result is stored
            // before the finished flag so the main thread never reads a stale value.
            Unit.thyResult = uDlgAPIIntfOp.Unit.DownloadFile(Unit.thyURL, Unit.thyLocal, Unit.thyServer, Unit.thyPort, Unit.thyResume, new uDlgAPIIntfOp.TDownloadProgress(Unit.GrabProgress));
            SyncEnd();
            Unit.thyFinished = true;
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        protected internal void SyncBegin() => uDlgAPIIntfOp.Unit.PrepDownload();
        protected internal void SyncEnd() => uDlgAPIIntfOp.Unit.CleanDownload();
        public TGrabMedia(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}
