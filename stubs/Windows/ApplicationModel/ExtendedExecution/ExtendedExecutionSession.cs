// Stand-in for Windows.ApplicationModel.ExtendedExecution (UWP): a request to keep running in the
// background, allowed unless env VALNETRO_BACKGROUND is "denied" (as with battery saver on);
// requests and their end are printed on the console.
using System;
using System.Threading.Tasks;

namespace Windows.ApplicationModel.ExtendedExecution
{
    public enum ExtendedExecutionReason
    {
        Unspecified,
        LocationTracking,
        SavingData,
    }

    public enum ExtendedExecutionResult
    {
        Allowed,
        Denied,
    }

    public enum ExtendedExecutionRevokedReason
    {
        Resumed,
        SystemPolicy,
    }

    public sealed class ExtendedExecutionRevokedEventArgs : EventArgs
    {
        public ExtendedExecutionRevokedReason Reason { get; }
    }

    public sealed class ExtendedExecutionSession : IDisposable
    {
        bool allowed;

        public string Description { get; set; }
        public ExtendedExecutionReason Reason { get; set; }

        /// <summary>
        /// Raised when the system ends the session; nothing ends it here.
        /// </summary>
        public event EventHandler<ExtendedExecutionRevokedEventArgs> Revoked;

        /// <summary>
        /// Asks to keep running in the background: Denied when VALNETRO_BACKGROUND is "denied".
        /// </summary>
        public Task<ExtendedExecutionResult> RequestExtensionAsync()
        {
            var result = string.Equals(Environment.GetEnvironmentVariable("VALNETRO_BACKGROUND"), "denied", StringComparison.OrdinalIgnoreCase)
                ? ExtendedExecutionResult.Denied : ExtendedExecutionResult.Allowed;
            allowed = result == ExtendedExecutionResult.Allowed;
            Console.WriteLine($"[background] {Description} ({Reason}): {result}");
            return Task.FromResult(result);
        }

        /// <summary>
        /// Ends the session.
        /// </summary>
        public void Dispose()
        {
            if (allowed)
                Console.WriteLine($"[background] {Description}: ended");
            allowed = false;
        }
    }
}
