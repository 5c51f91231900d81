using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// State shared by the whole test run: LocalState is a fresh temp folder, set before any test
    /// touches the app.
    /// </summary>
    static class TestState
    {
        [ModuleInitializer]
        internal static void FreshLocalState() =>
            Environment.SetEnvironmentVariable("VALNETRO_LOCALSTATE", Directory.CreateTempSubdirectory("valnetro").FullName);
    }

    /// <summary>
    /// Runs code that starts the app's async void handlers and waits until they have finished: an
    /// async void method reports its start and its end to the synchronization context it began on.
    /// </summary>
    sealed class AsyncVoid : SynchronizationContext
    {
        int pending;

        public override void OperationStarted() => Interlocked.Increment(ref pending);

        public override void OperationCompleted() => Interlocked.Decrement(ref pending);

        public override void Post(SendOrPostCallback d, object state) => ThreadPool.QueueUserWorkItem(_ =>
        {
            SetSynchronizationContext(this);
            try { d(state); } finally { SetSynchronizationContext(null); }
        });

        public static void Run(Action action)
        {
            var context = new AsyncVoid();
            var previous = Current;
            SetSynchronizationContext(context);
            try { action(); } finally { SetSynchronizationContext(previous); }
            Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref context.pending) == 0, TimeSpan.FromSeconds(30)));
        }
    }
}
