using System;
using System.Threading;
using SWF = System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program's UI thread for the tests: started once, it initializes the application the way the
/// program's start does and then runs a message loop; tests hand it their work.
/// </summary>
static class Ui
{
    static SWF.Control invoker;
    static readonly object gate = new object();

    static SWF.Control Invoker()
    {
        lock (gate)
        {
            if (invoker != null) return invoker;
            var ready = new ManualResetEvent(false);
            SWF.Control created = null;
            var t = new Thread(() =>
            {
                Borland.Vcl.Forms.Unit.Application.Initialize();
                created = new SWF.Control();
                created.CreateControl();
                ready.Set();
                SWF.Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
            return invoker = created;
        }
    }

    /// <summary>Runs work on the UI thread and waits for it, passing on its exception.</summary>
    public static void Run(Action work)
    {
        Exception error = null;
        var done = new ManualResetEvent(false);
        Invoker().BeginInvoke((Action)(() =>
        {
            try { work(); }
            catch (Exception e) { error = e; }
            finally { done.Set(); }
        }));
        if (!done.WaitOne(TimeSpan.FromMinutes(3))) throw new TimeoutException("UI work did not finish");
        if (error != null) throw new Exception("UI work failed: " + error.Message, error);
    }

    public static T Run<T>(Func<T> work)
    {
        T result = default(T);
        Run(() => { result = work(); });
        return result;
    }
}
