//-------------------------------------------------------------
// Function: TScriptThread::Execute
// Purpose: Main loop for script execution thread.
// Inputs: None
// Returns: None
//-------------------------------------------------------------
namespace mscriptexecthread
{
    public class TScriptThread : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for script execution thread.
        /// </summary>
        protected internal override void Execute()
        {
            // Runs the plug-in synchronously on this thread; thResult and thNewVariables are passed
            // by ref and hold its outputs once the call returns.
            mextend.Unit.Plug_RunTime(Unit.thPrimaryWindowHandle, Unit.thPlugDLL, Unit.thVariables, Unit.thState, new mextend.TPlugProgressIndicator(Unit.PlugProgress), ref Unit.thResult, ref Unit.thNewVariables);
            Unit.thFinished = true;
            // An empty message wakes the main thread's message loop so that it can see thFinished;
            // the flag is set first for this reason.
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        public TScriptThread(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}
// end //TScriptThread::Execute
