/*
 * Checks that App keeps at most one screen-on request however often it is activated or released,
 * and that a refused background session leaves none and reports the error on the console. Both act
 * on process-wide state, which each test sets or restores itself.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ValneTro.Services;
using Windows.System.Display;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// Keeping the screen on (App.ActivateDisplay/ReleaseDisplay) and the background location session.
    /// </summary>
    public class KeepRunningTests
    {
        [Fact]
        public void DisplayRequestsStayPaired()
        {
            // Released first, so a request left by another test does not skew the count. The
            // second activate and the second release change nothing.
            App.ReleaseDisplay();
            App.ActivateDisplay();
            App.ActivateDisplay();
            Assert.Equal(1, DisplayRequest.ActiveRequests);

            App.ReleaseDisplay();
            App.ReleaseDisplay();
            Assert.Equal(0, DisplayRequest.ActiveRequests);
        }

        [Fact]
        public async Task ADeniedSessionEndsTheOldOneAndSendsTheErrorToast()
        {
            var output = Console.Out;
            var console = new StringWriter();
            try
            {
                // The first session must succeed, so that the refused one below has an old session
                // to end.
                Assert.True(await LocationService.Instance.StartLocationExtensionSession());
                Assert.NotNull(LocationService.Instance.ExtendedSession);

                Environment.SetEnvironmentVariable("VALNETRO_BACKGROUND", "denied");
                Console.SetOut(console);
                Assert.False(await LocationService.Instance.StartLocationExtensionSession());
            }
            finally
            {
                Console.SetOut(output);
                // Reset in finally, so later tests get their sessions granted.
                Environment.SetEnvironmentVariable("VALNETRO_BACKGROUND", null);
            }

            Assert.Null(LocationService.Instance.ExtendedSession);
            Assert.Contains("] ValneTro | ERROR - Could not register background task", console.ToString());
        }
    }
}
