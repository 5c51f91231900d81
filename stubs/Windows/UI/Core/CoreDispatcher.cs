// Stand-in for Windows.UI.Core (UWP): the UI thread's dispatcher, a work queue run by the console
// screen's loop on the main thread; with no loop running (unit tests) work runs inline.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Windows.UI.Core
{
    public enum CoreDispatcherPriority { Idle = -2, Low = -1, Normal = 0, High = 1 }

    public delegate void DispatchedHandler();

    /// <summary>
    /// Runs work on the UI thread, in the order it was posted.
    /// </summary>
    public sealed class CoreDispatcher
    {
        readonly Queue<Action> queue = new Queue<Action>();
        Thread thread;
        SynchronizationContext previous;

        /// <summary>
        /// The dispatcher of the one window.
        /// </summary>
        public static CoreDispatcher Main { get; } = new CoreDispatcher();

        /// <summary>
        /// True on the UI thread, and always while no loop runs.
        /// </summary>
        public bool HasThreadAccess => thread == null || Thread.CurrentThread == thread;

        /// <summary>
        /// Runs the handler on the UI thread; the task completes when it has run (at its first await
        /// for an async handler). Inline while no loop runs.
        /// </summary>
        public Task RunAsync(CoreDispatcherPriority priority, DispatchedHandler agileCallback)
        {
            if (thread == null)
            {
                agileCallback();
                return Task.CompletedTask;
            }
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(() =>
            {
                try
                {
                    agileCallback();
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    // The failure goes to the returned task; it is also printed, as nobody may await it.
                    Console.Error.WriteLine("[dispatcher] " + ex);
                    done.SetException(ex);
                }
            });
            return done.Task;
        }

        /// <summary>
        /// Makes the calling thread the UI thread, with a synchronization context posting to the queue.
        /// </summary>
        internal void Attach()
        {
            thread = Thread.CurrentThread;
            previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(this));
        }

        internal void Detach()
        {
            thread = null;
            SynchronizationContext.SetSynchronizationContext(previous);
            lock (queue)
                queue.Clear();
        }

        internal void Post(Action work)
        {
            if (thread == null)
            {
                // The loop has ended: late continuations run on the thread pool.
                ThreadPool.QueueUserWorkItem(s => work());
                return;
            }
            lock (queue)
            {
                queue.Enqueue(work);
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>
        /// Runs the queued work; waits up to timeout for the first item. False when none came.
        /// </summary>
        internal bool RunPending(TimeSpan timeout)
        {
            Action work;
            lock (queue)
            {
                if (queue.Count == 0 && (timeout <= TimeSpan.Zero || !Monitor.Wait(queue, timeout)) && queue.Count == 0)
                    return false;
            }
            while (true)
            {
                lock (queue)
                {
                    if (queue.Count == 0)
                        return true;
                    work = queue.Dequeue();
                }
                work();
            }
        }

        sealed class DispatcherSynchronizationContext : SynchronizationContext
        {
            readonly CoreDispatcher dispatcher;

            public DispatcherSynchronizationContext(CoreDispatcher dispatcher)
            {
                this.dispatcher = dispatcher;
            }

            public override void Post(SendOrPostCallback d, object state) => dispatcher.Post(() => d(state));
        }
    }
}
