/*
 * Checks TThread: Execute runs on its own thread, Synchronize hands its work back to the creating
 * thread, and priority, suspend, resume and disposal of a suspended thread behave.
 */
using System.Threading;
using Borland.Vcl.Classes;
using Xunit;

public class ThreadTests
{
    class Worker : TThread
    {
        public Thread ExecuteThread, SyncThread;
        /// <summary>
        /// Passing true creates the thread suspended, so the test decides when Execute starts by
        /// calling Resume.
        /// </summary>
        public Worker() : base(true) { }

        protected override void Execute()
        {
            ExecuteThread = Thread.CurrentThread;
            Synchronize(() => SyncThread = Thread.CurrentThread);
        }
    }

    [Fact]
    public void ExecuteRunsOnItsOwnThreadAndSynchronizeOnTheMainThread()
    {
        Worker w = null;
        Thread main = null;
        Ui.Run(() =>
        {
            main = Thread.CurrentThread;
            w = new Worker();
            w.Resume();
            // The main thread pumps the synchronize queue while it waits, as the message loop does.
            while (w.SyncThread == null) Borland.Vcl.Classes.Unit.CheckSynchronize(10);
            w.WaitFor();
        });
        Assert.NotSame(main, w.ExecuteThread);
        Assert.Same(main, w.SyncThread);
    }

    class Looper : TThread
    {
        public Looper() : base(true) { }
        /// <summary>
        /// Polls Terminated every 5 ms, so the thread ends once it is asked to terminate.
        /// </summary>
        protected override void Execute() { while (!Terminated) Thread.Sleep(5); }
    }

    [Fact]
    public void PriorityReadsBackAndASuspendedThreadResumesAndEndsWhenDisposed()
    {
        var t = new Looper();
        t.Priority = TThreadPriority.tpHighest;
        Assert.Equal(TThreadPriority.tpHighest, t.Priority);
        Thread handle = t.Handle;
        t.Resume();
        t.Suspend();
        t.Resume();
        t.Suspend();
        // Dispose runs on another thread so that, if it hangs on the suspended thread, the
        // ten-second join fails instead of the test blocking.
        var disposing = new Thread(t.Dispose);
        disposing.Start();
        Assert.True(disposing.Join(10000), "Dispose waits for a thread left suspended");
        Assert.False(handle.IsAlive);
    }
}
