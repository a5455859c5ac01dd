/*
 * Wraps a System.Threading.Thread so that a subclass supplies only Execute and gets creation in a
 * suspended state, counted suspend and resume, a termination flag, priority mapping and a wait
 * that returns a result. The constructor calls Initialize, which builds a TThreadRunner whose
 * ThreadProc runs Execute and stores any escaping exception in FFatalException. ThreadProc then
 * runs the terminate handler, sets FFinished and signals the shared sync event. Synchronize and
 * Queue pass a method to the main thread by appending a TSyncProc to the shared SyncList under
 * ThreadLock. Synchronize blocks on a per-call event until the method has run, while Queue returns
 * at once. A WaitFor with no timeout on the main thread keeps calling CheckSynchronize, so a
 * worker blocked in Synchronize can still finish.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Borland.Delphi;
using Borland.Delphi.System;
using System.Collections;
using Borland.Vcl.Windows;
using Borland.Vcl;
using Borland.Vcl.RTLConsts;
using Borland.Vcl.Types;

namespace Borland.Vcl.Classes
{
public abstract class TThread : System.IDisposable
{
    /// <summary>
    /// Managed thread created by Initialize and set to null by Dispose; every priority, suspend and
    /// join call goes through it.
    /// </summary>
    internal System.Threading.Thread FHandle;
    /// <summary>
    /// Copy of the constructor argument; when true, Initialize leaves the thread unstarted and the
    /// first effective Resume starts it.
    /// </summary>
    internal bool FCreateSuspended;
    /// <summary>
    /// Set once Start has been called, either by Initialize or by Resume; Resume uses it to choose
    /// between Start and Thread.Resume.
    /// </summary>
    internal bool FStarted;
    /// <summary>
    /// Outstanding suspensions: 1 after a suspended create, plus 1 per successful Suspend, minus 1
    /// per Resume; only the drop to zero starts or resumes the thread.
    /// </summary>
    internal int FSuspendCount;
    /// <summary>
    /// Only a request: the worker sees it through Terminated, and ThreadProc skips Execute entirely
    /// if it is already set when the thread begins.
    /// </summary>
    internal bool FTerminated;
    internal bool FSuspended;
    internal bool FFreeOnTerminate;
    /// <summary>
    /// Set by the runner after DoTerminate has returned; Dispose skips terminating and waiting when
    /// it is true.
    /// </summary>
    internal bool FFinished;
    /// <summary>
    /// Copied out through WaitFor's ReturnValue argument after a successful join.
    /// </summary>
    internal int FReturnValue;
    internal TNotifyEvent FOnTerminate;
    /// <summary>
    /// Record that the instance Synchronize fills in before each blocking call.
    /// </summary>
    internal TSynchronizeRecord FSynchronize;
    /// <summary>
    /// Exception that escaped Execute, stored by the runner instead of being rethrown; Dispose
    /// frees it.
    /// </summary>
    internal object FFatalException;
    protected internal bool Disposed_;
    /// <summary>
    /// Body of the thread, run on the worker by TThreadRunner.ThreadProc after its Initialize hook.
    /// </summary>
    protected internal abstract void Execute();

    /// <summary>
    /// Turns a caught object into an EThread formatted with SThreadError, using Message for
    /// exceptions and ToString for anything else; a null argument returns without throwing.
    /// </summary>
    internal void ThreadError(
    object O
    )
    {
        if (O != null)
        {
            string s;
            if (O is System.Exception)
                s = (O as System.Exception).Message;

            else
                s = O.ToString();

            throw EThread.CreateFmt(EThread.Meta.Instance, Borland.Vcl.RTLConsts.Unit.SThreadError, new object [] {s});
        }
    }

    /// <summary>
    /// Run on the main thread through DoTerminate's Synchronize, with this instance as the sender.
    /// </summary>
    internal void CallOnTerminate()
    {
        if (FOnTerminate != null)
            FOnTerminate(this);
    }

    /// <summary>
    /// Searches Priorities from tpLowest through tpHighest for the entry equal to the managed
    /// priority and stops at the first match; with no match the result stays tpNormal. For example,
    /// a thread whose priority equals Priorities[1] stops on the second pass. A failure while
    /// reading is rethrown as EThread.
    /// </summary>
    internal TThreadPriority GetPriority()
    {
        TThreadPriority result=new TThreadPriority();
        System.Threading.ThreadPriority p;
        TThreadPriority i;
        try
        {
            p = FHandle.Priority;
            result = TThreadPriority.tpNormal;
            i = TThreadPriority.tpLowest;
            do 
            {
                if (Borland.Vcl.Classes.Unit.Priorities[(int)i] == p)
                {
                    result = i;
                    break;
                }

                // Steps the enum through its byte value; the loop exits once tpHighest has been
                // checked.
                i = (TThreadPriority)((byte)i+1);
            } while (!(i > Borland.Vcl.Classes.TThreadPriority.tpHighest));
        }
        catch (System.Exception E)
        {
            Borland.Delphi.System.Unit.ExceptObject = E;
            ThreadError(E);
            Borland.Delphi.System.Unit.ExceptObject = null;
        }

        return result;
    }

    internal void SetPriority(
    TThreadPriority Value
    )
    {
        try
        {
            // The enum ordinal indexes Priorities, so each TThreadPriority maps to exactly one
            // managed priority.
            FHandle.Priority = Borland.Vcl.Classes.Unit.Priorities[(int)Value];
        }
        catch (System.Exception E)
        {
            Borland.Delphi.System.Unit.ExceptObject = E;
            ThreadError(E);
            Borland.Delphi.System.Unit.ExceptObject = null;
        }
    }

    /// <summary>
    /// Does nothing when the state already matches, so each change makes exactly one Suspend or
    /// Resume call. After two Suspend calls, setting false resumes once: the count goes from 2 to
    /// 1, and the thread and FSuspended stay suspended.
    /// </summary>
    internal void SetSuspended(
    bool Value
    )
    {
        if (Value != FSuspended)
        {
            if (Value)
                Suspend();

            else
                Resume();

        }
    }

    /// <summary>
    /// On the main thread the method runs directly. Elsewhere a TSyncProc is added to SyncList,
    /// which is created on first use, while holding ThreadLock and the list's own monitor. The sync
    /// event is then signalled and WakeMainThread is called if it is set. Queued calls carry a null
    /// Signal, which is how RemoveQueuedEvents tells them apart from blocked callers.
    /// </summary>
    internal static void Synchronize(
    TThread.Meta Self,
    TSynchronizeRecord ASyncRec,
    [DefaultParameterValue(false)] bool QueueEvent
    )
    {
        TSyncProc SyncProc = default(TSyncProc);
        if (object.Equals(System.Threading.Thread.CurrentThread, Borland.Delphi.System.Unit.MainThread()))
            ASyncRec.FMethod();

        else
        {
            if (!QueueEvent)
                SyncProc.Signal = new System.Threading.ManualResetEvent(false);

            else
                SyncProc.Signal = null;

            try
            {
                System.Threading.Monitor.Enter(Borland.Vcl.Classes.Unit.ThreadLock);

                try
                {
                    SyncProc.Queued = QueueEvent;
                    if (Borland.Vcl.Classes.Unit.SyncList == null)
                        Borland.Vcl.Classes.Unit.SyncList = new TList();

                    SyncProc.SyncRec = ASyncRec;

                    System.Threading.Monitor.Enter(Borland.Vcl.Classes.Unit.SyncList);

                    try
                    {
                        Borland.Vcl.Classes.Unit.SyncList.Add(SyncProc);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(Borland.Vcl.Classes.Unit.SyncList);
                    }

                    Borland.Vcl.Classes.Unit.SignalSyncEvent();
                    if (Borland.Vcl.Classes.Unit.WakeMainThread != null)
                        Borland.Vcl.Classes.Unit.WakeMainThread(SyncProc.SyncRec.FThread);

                    // ThreadLock is released during the wait so the main thread can take it to
                    // process the list, and is re-entered afterwards so the outer finally's Exit
                    // stays balanced.
                    if (!QueueEvent)
                    {
                        System.Threading.Monitor.Exit(Borland.Vcl.Classes.Unit.ThreadLock);

                        try
                        {
                            SyncProc.Signal.WaitOne();
                        }
                        finally
                        {
                            System.Threading.Monitor.Enter(Borland.Vcl.Classes.Unit.ThreadLock);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(Borland.Vcl.Classes.Unit.ThreadLock);
                }
            }
            finally
            {
                // Only blocking calls created an event, so only they dispose one.
                if (!QueueEvent)
                    SyncProc.Signal.Dispose();

            }

            if (!QueueEvent)
                if (ASyncRec.FSynchronizeException != null)
                    throw (System.Exception)ASyncRec.FSynchronizeException;

        }
    }

    /// <summary>
    /// Builds the runner and the managed thread, then starts it unless the thread was created
    /// suspended, in which case the count is set to 1. Because this runs from the base constructor,
    /// Execute can begin before a derived constructor body has run when CreateSuspended is false.
    /// </summary>
    protected internal virtual void Initialize()
    {
        TThreadRunner Runner = new TThreadRunner(this);
        FHandle = new System.Threading.Thread(new System.Threading.ThreadStart(Runner.ThreadProc));
        if (!FCreateSuspended)
        {
            FStarted = true;
            FHandle.Start();
        }
        else
            FSuspendCount = 1;

    }

    /// <summary>
    /// Called on the worker after Execute; with a handler set, it blocks until the main thread has
    /// run CallOnTerminate.
    /// </summary>
    protected internal virtual void DoTerminate()
    {
        if (FOnTerminate != null)
            Synchronize(new TThreadMethod(CallOnTerminate));

    }

    /// <summary>
    /// Fills a new record tied to this thread and queues it without waiting; the method runs later
    /// on the main thread.
    /// </summary>
    protected internal void Queue(
    TThreadMethod AMethod
    )
    {
        TSynchronizeRecord ASyncRec;
        ASyncRec.FThread = this;
        ASyncRec.FSynchronizeException = null;
        ASyncRec.FMethod = AMethod;
        Synchronize(Borland.Delphi.System.Unit.ClassOf(this) as TThread.Meta, ASyncRec, true);
    }

    /// <summary>
    /// Reuses FSynchronize and blocks until the main thread has run Method.
    /// </summary>
    protected internal void Synchronize(
    TThreadMethod Method
    )
    {
        this.FSynchronize.FThread = this;
        this.FSynchronize.FSynchronizeException = null;
        this.FSynchronize.FMethod = Method;
        Synchronize(Borland.Delphi.System.Unit.ClassOf(this) as TThread.Meta, this.FSynchronize, false);
    }

    protected internal int ReturnValue
    {
        get
        {
            return FReturnValue;
        }
        set
        {
            FReturnValue = value;
        }
    }

    protected internal bool Terminated
    {
        get
        {
            return this.FTerminated;
        }
    }

    public TThread(
    bool CreateSuspended
    )
    {
        // FSuspended must reflect the creation state before Initialize runs, because Suspended and
        // Dispose read it.
        FSuspended = CreateSuspended;
        FCreateSuspended = CreateSuspended;
        Initialize();
    }

    /// <summary>
    /// A started, unfinished thread is told to terminate and then resumed until it is no longer
    /// suspended, since a suspended thread could never end and WaitFor would never return. With a
    /// count of 3, the loop calls Resume three times. Any queued calls from this thread are then
    /// dropped.
    /// </summary>
    public virtual void Dispose()
    {
        if (!Disposed_)
        {
            if (FHandle != null)
                if (FStarted)
                    if (!FFinished)
                    {
                        Terminate();
                        while (FSuspended)
                            Resume();

                        WaitFor();
                    }

            RemoveQueuedEvents(Borland.Delphi.System.Unit.ClassOf(this) as TThread.Meta, this, null);
            FHandle = null;
            TObjectHelper.Free(FFatalException);
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Acts only while the count is positive and decrements it under the instance lock. Only
    /// reaching zero has an effect: the first time it starts the thread, later times it resumes it.
    /// For example, a running thread suspended twice needs two Resume calls.
    /// </summary>
    public void Resume()
    {
        if (FSuspendCount > 0)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                FSuspendCount--;
                if (FSuspendCount == 0)
                {
                    if (!FStarted)
                    {
                        FStarted = true;
                        FHandle.Start();
                    }

                    else
                        FHandle.Resume();

                    FSuspended = false;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// FSuspended is set before the suspend so observers see it at once. If the suspend fails, the
    /// old value is restored and an EThread is raised, and the count is not raised because the
    /// increment comes after the suspend.
    /// </summary>
    public void Suspend()
    {
        bool oldSuspended = FSuspended;
        try
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                FSuspended = true;
                FHandle.Suspend();
                FSuspendCount++;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        catch (System.Exception E)
        {
            Borland.Delphi.System.Unit.ExceptObject = E;
            FSuspended = oldSuspended;
            ThreadError(E);
            Borland.Delphi.System.Unit.ExceptObject = null;
        }
    }

    /// <summary>
    /// Only sets the flag; Execute has to poll Terminated to stop.
    /// </summary>
    public void Terminate()
    {
        FTerminated = true;
    }

    /// <summary>
    /// Waits without limit and returns the thread's ReturnValue.
    /// </summary>
    public uint WaitFor()
    {
        uint result=0;
        WaitFor(-1, ref result);
        return result;
    }

    /// <summary>
    /// With TimeOut -1 on the main thread, it joins in 500 ms slices. Between slices it waits up to
    /// 500 ms on SyncEvent and runs CheckSynchronize whenever the event is set, so a worker blocked
    /// in DoTerminate can finish. Any other call does a single Join with the given timeout and
    /// returns false on expiry, leaving ReturnValue unchanged. The cast maps an FReturnValue of -1
    /// to 4294967295.
    /// </summary>
    public bool WaitFor(
    int TimeOut,
    ref uint ReturnValue
    )
    {
        bool result = false;
        try
        {
            if ((TimeOut == -1) && object.Equals(System.Threading.Thread.CurrentThread, Borland.Delphi.System.Unit.MainThread()))
            {
                while (true)
                {
                    result = FHandle.Join(500);
                    if (result)
                    {
                        ReturnValue = (uint)FReturnValue;
                        Borland.Delphi.System.Unit.ExceptObject = null;
                        break;
                    }

                    else
                        if (Borland.Vcl.Classes.Unit.SyncEvent.WaitOne(500, true))
                        Borland.Vcl.Classes.Unit.CheckSynchronize(0);

                }
            }

            else
            {
                result = FHandle.Join(TimeOut);
                if (result)
                    ReturnValue = (uint)FReturnValue;

            }
        }
        catch (System.Exception E)
        {
            Borland.Delphi.System.Unit.ExceptObject = E;
            ThreadError(E);
            Borland.Delphi.System.Unit.ExceptObject = null;
        }

        return result;
    }

    /// <summary>
    /// A non-null thread uses its instance Queue. Otherwise the record's FThread is null, so
    /// RemoveQueuedEvents can later match the entry only by method.
    /// </summary>
    public static void Queue(
    TThread.Meta Self,
    TThread AThread,
    TThreadMethod AMethod
    )
    {
        if (AThread != null)
        {
            AThread.Queue(AMethod);
            return;
        }

        TSynchronizeRecord ASyncRec;
        ASyncRec.FThread = null;
        ASyncRec.FSynchronizeException = null;
        ASyncRec.FMethod = AMethod;
        Synchronize(Self, ASyncRec, true);
    }

    /// <summary>
    /// Scans SyncList from the end under ThreadLock so that Delete never shifts an index still to
    /// be visited. Only queued entries, those with a null Signal, can be removed, so callers
    /// blocked in Synchronize are never dropped. An entry goes when its thread or its method
    /// matches; when both arguments are null, nothing is removed.
    /// </summary>
    public static void RemoveQueuedEvents(
    TThread.Meta Self,
    TThread AThread,
    TThreadMethod AMethod
    )
    {
        System.Threading.Monitor.Enter(Borland.Vcl.Classes.Unit.ThreadLock);
        try
        {
            if (Borland.Vcl.Classes.Unit.SyncList != null)
            {
                int I = Borland.Vcl.Classes.Unit.SyncList.Count-1;
                if (I >= 0)
                {
                    do 
                    {
                        TSyncProc P = (TSyncProc)Borland.Vcl.Classes.Unit.SyncList[I];
                        if (P.Signal == null)
                            if (((AThread != null) && object.Equals(P.SyncRec.FThread, AThread)) || ((AMethod != null) && AMethod.Equals(P.SyncRec.FMethod)))
                                Borland.Vcl.Classes.Unit.SyncList.Delete(I);

                        I--;
                    } while (!(I == -1));
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(Borland.Vcl.Classes.Unit.ThreadLock);
        }
    }

    public static void StaticQueue(
    TThread.Meta Self,
    TThread AThread,
    TThreadMethod AMethod
    )
    {
        Queue(Self, AThread, AMethod);
    }

    /// <summary>
    /// Null unless Execute threw an exception.
    /// </summary>
    [Browsable(false)]
    public object FatalException
    {
        get
        {
            return FFatalException;
        }
    }

    /// <summary>Indicates that the execution of the thread is complete
    /// and that its resources should be freed.</summary>
    [Browsable(false)]
    public bool FreeOnTerminate
    {
        // ThreadProc reads this before DoTerminate runs, so a change made inside OnTerminate does
        // not alter whether the runner frees the object.
        get
        {
            return FFreeOnTerminate;
        }
        set
        {
            FFreeOnTerminate = value;
        }
    }

    /// <summary>
    /// Null after Dispose.
    /// </summary>
    [Browsable(false)]
    public System.Threading.Thread Handle
    {
        get
        {
            return FHandle;
        }
    }

    [Browsable(false)]
    public TThreadPriority Priority
    {
        get
        {
            return GetPriority();
        }
        set
        {
            SetPriority(value);
        }
    }

    /// <summary>
    /// Writes go through SetSuspended, so repeating the current value changes nothing.
    /// </summary>
    [Browsable(false)]
    public bool Suspended
    {
        get
        {
            return FSuspended;
        }
        set
        {
            SetSuspended(value);
        }
    }

    /// <summary>Use OnTerminate to specify code that executes when
    /// the thread terminates.</summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnTerminate()
    {
        return FOnTerminate;
    }

    /// <summary>Use OnTerminate to specify code that executes when
    /// the thread terminates.</summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnTerminate(
    TNotifyEvent Value
    )
    {
        FOnTerminate = Value;
    }

    /// <summary>Use OnTerminate to specify code that executes when
    /// the thread terminates.</summary>
    [Browsable(false)]
    public event TNotifyEvent OnTerminate
    {
        // Add replaces the single stored handler rather than combining handlers; remove clears it
        // only when the given delegate equals the current one.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
            set_OnTerminate(value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
            if (get_OnTerminate() == value)
                set_OnTerminate(null);

        }

    }

    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [return : TAliasType(typeof(TClass))]
    public TClassRef ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    public static string ClassName(
    TThread.Meta /* class constructor reference */ Self
    )
    {
        return TObjectHelper.ClassName(Self);
    }

    public static bool ClassNameIs(
    TThread.Meta /* class constructor reference */ Self,
    [In] string Name
    )
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [return : TAliasType(typeof(TClass))]
    public static TClassRef ClassParent(
    TThread.Meta /* class constructor reference */ Self
    )
    {
        return TObjectHelper.ClassParent(Self);
    }

    public static System.Type ClassInfo(
    TThread.Meta /* class constructor reference */ Self
    )
    {
        return TObjectHelper.ClassInfo(Self);
    }

    public static bool InheritsFrom(
    TThread.Meta /* class constructor reference */ Self,
    TClassRef AClass
    )
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    public static MemberInfo MethodAddress(
    TThread.Meta /* class constructor reference */ Self,
    [In] string AName
    )
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    public static string MethodName(
    TThread.Meta /* class constructor reference */ Self,
    MemberInfo ACode
    )
    {
        return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress(
    [In] string AName
    )
    {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(
    ref object Message
    )
    {
        TObjectHelper.Dispatch(this, ref Message);
    }

    /// <summary>
    /// Class reference for TThread; the static constructor creates the shared Instance and forces
    /// TThread's own static initialisation.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class /* class constructor */ Meta : TClassRef
    {
        public static Meta Instance;
        public Meta()
        {
            FInstanceTypeHandle = typeof(TThread).TypeHandle;
        }

        static Meta()
        {
            Instance = new Meta();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TThread).TypeHandle);
        }

        public virtual object Create(
        bool CreateSuspended
        )
        {
            return System.Activator.CreateInstance(typeof(TThread), new object [] {CreateSuspended});
        }

    }

}

/// <summary>
/// Holds its TThread and provides the ThreadStart target that Initialize passes to the managed
/// thread.
/// </summary>
internal class TThreadRunner
{
    public TThread FThread;
    public TThreadRunner(
    TThread AThread
    )
    {
        FThread = AThread;
    }

    /// <summary>
    /// An exception from Execute is stored in FFatalException, so the thread still ends normally.
    /// The finally block runs even when Execute was skipped. It reads FreeOnTerminate first, then
    /// runs DoTerminate, which may block on the main thread, then sets FFinished. It then signals
    /// the sync event, which wakes a main-thread WaitFor loop, and only at the end frees the thread
    /// if requested.
    /// </summary>
    public void ThreadProc()
    {
        bool FreeThread;
        try
        {
            if (!FThread.Terminated)
            {
                try
                {
                    Initialize();
                    FThread.Execute();
                }
                catch (System.Exception E)
                {
                    Borland.Delphi.System.Unit.ExceptObject = E;
                    FThread.FFatalException = E;
                    Borland.Delphi.System.Unit.ExceptObject = null;
                }
            }
        }
        finally
        {
            FreeThread = FThread.FFreeOnTerminate;
            FThread.DoTerminate();
            FThread.FFinished = true;
            Borland.Vcl.Classes.Unit.SignalSyncEvent();
            if (FreeThread)
                FThread.Free();
        }
    }

    /// <summary>
    /// Empty hook called on the worker just before Execute.
    /// </summary>
    public virtual void Initialize()
    {
    }

    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [return : TAliasType(typeof(TClass))]
    public TClassRef ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    public static string ClassName(
    TThreadRunner.Meta /* class constructor reference */ Self
    )
    {
        return TObjectHelper.ClassName(Self);
    }

    public static bool ClassNameIs(
    TThreadRunner.Meta /* class constructor reference */ Self,
    [In] string Name
    )
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [return : TAliasType(typeof(TClass))]
    public static TClassRef ClassParent(
    TThreadRunner.Meta /* class constructor reference */ Self
    )
    {
        return TObjectHelper.ClassParent(Self);
    }

    public static System.Type ClassInfo(
    TThreadRunner.Meta /* class constructor reference */ Self
    )
    {
        return TObjectHelper.ClassInfo(Self);
    }

    public static bool InheritsFrom(
    TThreadRunner.Meta /* class constructor reference */ Self,
    TClassRef AClass
    )
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    public static MemberInfo MethodAddress(
    TThreadRunner.Meta /* class constructor reference */ Self,
    [In] string AName
    )
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    public static string MethodName(
    TThreadRunner.Meta /* class constructor reference */ Self,
    MemberInfo ACode
    )
    {
        return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress(
    [In] string AName
    )
    {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(
    ref object Message
    )
    {
        TObjectHelper.Dispatch(this, ref Message);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    protected internal class /* class constructor */ Meta : TClassRef
    {
        public static Meta Instance;
        public Meta()
        {
            FInstanceTypeHandle = typeof(TThreadRunner).TypeHandle;
        }

        static Meta()
        {
            Instance = new Meta();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TThreadRunner).TypeHandle);
        }

        public virtual object Create(
        TThread AThread
        )
        {
            return new TThreadRunner(AThread);
        }

    }

}

}
