// The start of the program (the Delphi project file): creates the forms into their units' globals
// and runs the application.
static class Program
{
    [System.STAThread]
    static void Main()
    {
        Borland.Vcl.Forms.Unit.Application.Initialize();
        Borland.Vcl.Forms.Unit.Application.Run();
    }
}
