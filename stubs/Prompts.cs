// Stand-in support: questions that a stand-in asks the user on the console screen (a dialog's
// button, a folder picker's path) and the answers that the console commands `choose` and `pick`
// give them.
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Stubs
{
    public static class Prompts
    {
        static readonly ConcurrentDictionary<string, TaskCompletionSource<string>> open = new ConcurrentDictionary<string, TaskCompletionSource<string>>();

        /// <summary>
        /// Waits for the answer to a question of one kind ("choose", "pick"); a newer question of
        /// the same kind replaces an unanswered one, which then gets null.
        /// </summary>
        public static Task<string> Ask(string kind)
        {
            var source = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            open.AddOrUpdate(kind, source, (k, previous) => { previous.TrySetResult(null); return source; });
            return source.Task;
        }

        /// <summary>
        /// Answers the open question of that kind; false when none is open.
        /// </summary>
        public static bool Answer(string kind, string value)
        {
            return open.TryRemove(kind, out var source) && source.TrySetResult(value);
        }

        /// <summary>
        /// True while a question of that kind waits for its answer.
        /// </summary>
        public static bool IsOpen(string kind) => open.ContainsKey(kind);
    }
}
