/*
 * Queues test bodies onto one background STA thread started by the static constructor; Run blocks
 * until its body finishes there, then rethrows any exception on the caller's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

/// <summary>
/// Runs test bodies that build a MainForm on one STA thread, the way Program runs the form.
/// </summary>
internal static class Sta
{
    /// <summary>
    /// Shared by all callers, so bodies run one at a time, in the order added.
    /// </summary>
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static Sta()
    {
        Thread thread = new Thread(() =>
        {
            foreach (Action action in work.GetConsumingEnumerable())
            {
                action();
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        // Keeps the endless consumer loop from holding the process open.
        thread.IsBackground = true;
        thread.Start();
    }

    public static void Run(Action body)
    {
        ExceptionDispatchInfo failure = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            work.Add(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    // Captured so Throw keeps the original stack trace.
                    failure = ExceptionDispatchInfo.Capture(e);
                }
                // Reached even when body throws, so Wait always returns.
                done.Set();
            });
            done.Wait();
        }
        if (failure != null)
        {
            failure.Throw();
        }
    }
}
