//-------------------------------------------------------------
// Function: TRunApp::Execute
// Purpose: Main loop for application launch thread.
// Inputs: None
// Returns: None
//-------------------------------------------------------------
namespace uRunApp
{
    public class TRunApp : Borland.Vcl.Classes.TThread
    {
        /// <summary>
        /// Main loop for application launch thread.
        /// </summary>
        protected internal override void Execute()
        {
            // raHide is negated because the launcher's third argument asks whether the window
            // should be shown.
            Unit.raOut = mUtils.Unit.LaunchAppAndWait(Unit.raCmd, Unit.raParams, !Unit.raHide, Unit.raWait);
            Unit.raFinished = true;
            Borland.Vcl.Windows.Unit.SendMessage(Borland.Vcl.Forms.Unit.Application.Handle, 0, 0, 0);
        }
        public TRunApp(bool CreateSuspended) : base(CreateSuspended)
        {
        }
    }
}
// end //TRunApp::Execute
