// Stand-in for Windows.System.Display.DisplayRequest (UWP): requests to keep the screen on,
// counted; the screen state is printed on the console when it changes.
using System;
using System.Threading;

namespace Windows.System.Display
{
    public sealed class DisplayRequest
    {
        static int active;
        int mine;

        /// <summary>
        /// The active requests of all DisplayRequest objects.
        /// </summary>
        public static int ActiveRequests => active;

        /// <summary>
        /// Adds an active request; the screen stays on while any is active.
        /// </summary>
        public void RequestActive()
        {
            mine++;
            if (Interlocked.Increment(ref active) == 1)
                Console.WriteLine("[display] Screen kept on");
        }

        /// <summary>
        /// Releases one of this object's active requests; throws when it holds none, as on Windows.
        /// </summary>
        public void RequestRelease()
        {
            if (mine == 0)
                throw new InvalidOperationException("The display request is not active.");
            mine--;
            if (Interlocked.Decrement(ref active) == 0)
                Console.WriteLine("[display] Screen may turn off");
        }
    }
}
