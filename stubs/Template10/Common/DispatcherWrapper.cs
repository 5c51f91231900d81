// Stand-in for Template10.Common.DispatcherWrapper: runs work on the UI thread through the window's
// CoreDispatcher, inline when already there or when no loop runs.
using System;
using Windows.UI.Core;

namespace Template10.Common
{
    public interface IDispatcherWrapper
    {
        void Dispatch(Action action);
    }

    public class DispatcherWrapper : IDispatcherWrapper
    {
        readonly CoreDispatcher dispatcher;

        public DispatcherWrapper(CoreDispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        /// <summary>
        /// The wrapper of the window's dispatcher.
        /// </summary>
        public static IDispatcherWrapper Current() => new DispatcherWrapper(CoreWindow.GetForCurrentThread().Dispatcher);

        /// <summary>
        /// Runs the action now on the UI thread, else queues it there.
        /// </summary>
        public void Dispatch(Action action)
        {
            if (dispatcher.HasThreadAccess)
                action();
            else
                dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => action());
        }
    }
}
