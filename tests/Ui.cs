using System;
using System.Collections.Generic;
using System.Threading;
using Borland.Vcl.Forms;
using SWF = System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program's UI thread for the tests: started once, it initializes the application and
/// creates the forms the way the program's start does, then runs a message loop; tests hand it
/// their work and answer the modal dialogs their work opens.
/// </summary>
static class Ui
{
    static SWF.Control invoker;
    static readonly object gate = new object();
    static readonly List<Exception> errors = new List<Exception>();

    static SWF.Control Invoker()
    {
        lock (gate)
        {
            if (invoker != null) return invoker;
            var ready = new ManualResetEvent(false);
            SWF.Control created = null;
            var t = new Thread(() =>
            {
                Unit.Application.Initialize();
                Unit.Application.OnException = (s, e) => { lock (errors) errors.Add(e); };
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
        if (!Invoker().InvokeRequired) { work(); return; }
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
        lock (errors)
            if (errors.Count > 0)
            {
                var e = errors[0];
                errors.Clear();
                throw new Exception("An event handler failed: " + e.Message, e);
            }
    }

    public static T Run<T>(Func<T> work)
    {
        T result = default(T);
        Run(() => { result = work(); });
        return result;
    }

    /// <summary>
    /// Starts the program once, as its start does: creates the forms, shows the main window and
    /// closes the new-project dialog the main window opens at start.
    /// </summary>
    public static qualara.Tui Start()
    {
        if (Run(() => qualara.Unit.ui != null)) return qualara.Unit.ui;
        bool answered = false;
        Run(() => Program.CreateForms());
        When(mnewproject.Unit.NewProject, f => { f.ModalResult = Borland.Vcl.Controls.TModalResult.mrCancel; answered = true; });
        Run(() => qualara.Unit.ui.Show());
        WaitFor(() => answered);
        return qualara.Unit.ui;
    }

    /// <summary>Waits, with the UI thread running, until the condition holds.</summary>
    public static void WaitFor(Func<bool> condition)
    {
        var until = DateTime.Now.AddMinutes(2);
        while (!Run(condition))
        {
            if (DateTime.Now > until) throw new TimeoutException("condition not reached");
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Answers a form the next time it is shown modally: once it is on screen, answer runs on the
    /// UI thread (it fills the form in and clicks a button, or sets the modal result).
    /// </summary>
    public static void When<T>(T form, Action<T> answer) where T : TCustomForm
    {
        Poll(() => form.IsModal && form.Showing, () => answer(form));
    }

    /// <summary>
    /// Clicks the button with this caption on the next message box or other framework dialog
    /// shown, after handing its texts to text and typing fileName into a file dialog's name box.
    /// </summary>
    public static void AnswerMessage(string button, Action<string> text = null, string fileName = null)
    {
        SWF.Form box = null;
        Run(() =>
        {
            // The button is clicked on every tick until the dialog is gone: a click that comes
            // while the dialog is still opening is lost.
            var timer = new SWF.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                if (box != null && !box.Visible) { timer.Stop(); timer.Dispose(); return; }
                var found = FindDialog();
                if (found == null) return;
                if (box == null)
                {
                    box = found;
                    text?.Invoke(Texts(box));
                    if (fileName != null) NameBox(box).Text = fileName;
                }
                Click(box, button);
            };
            timer.Start();
        });
    }

    static SWF.ComboBox NameBox(SWF.Control c)
    {
        foreach (SWF.Control child in c.Controls)
        {
            if (child is SWF.ComboBox b && b.DropDownStyle == SWF.ComboBoxStyle.DropDown) return b;
            var found = NameBox(child);
            if (found != null) return found;
        }
        return null;
    }

    static SWF.Form FindDialog()
    {
        foreach (SWF.Form f in SWF.Application.OpenForms)
            if (!(f.Tag is TCustomForm) && f.Visible && f.Modal) return f;
        return null;
    }

    static string Texts(SWF.Control c)
    {
        string s = c.Text;
        foreach (SWF.Control child in c.Controls) s += "\n" + Texts(child);
        return s;
    }

    /// <summary>Clicks the button whose caption (without its '&amp;') is this text.</summary>
    public static void Click(SWF.Control c, string caption)
    {
        foreach (SWF.Control child in c.Controls)
        {
            if (child is SWF.Button b && b.Text.Replace("&", "") == caption) { b.PerformClick(); return; }
            Click(child, caption);
        }
    }

    static void Poll(Func<bool> ready, Action act)
    {
        Run(() =>
        {
            var timer = new SWF.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                if (!ready()) return;
                timer.Stop();
                timer.Dispose();
                act();
            };
            timer.Start();
        });
    }
}
