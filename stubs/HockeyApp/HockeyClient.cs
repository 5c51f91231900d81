// Stand-in for Microsoft.HockeyApp (the HockeyApp SDK): telemetry appended, one line each, to
// LocalState/hockeyapp.log instead of being sent.
using System;
using System.IO;
using Windows.Storage;

namespace Microsoft.HockeyApp
{
    public sealed class HockeyClient
    {
        string appId;

        /// <summary>
        /// The app's one client.
        /// </summary>
        public static HockeyClient Current { get; } = new HockeyClient();

        void Log(string kind, string text)
        {
            lock (this)
                File.AppendAllText(Path.Combine(ApplicationData.Current.LocalFolder.Path, "hockeyapp.log"),
                    $"{DateTime.UtcNow:O} {appId} {kind} {text.ReplaceLineEndings(" / ")}{Environment.NewLine}");
        }

        /// <summary>
        /// Sets the app id the telemetry is logged under.
        /// </summary>
        public void Configure(string appIdentifier)
        {
            appId = appIdentifier;
            Log("configure", appIdentifier);
        }

        public void TrackEvent(string eventName) => Log("event", eventName);

        public void TrackException(Exception exception) => Log("exception", exception.ToString());

        public void TrackMetric(string metricName, double value) => Log("metric", $"{metricName} = {value}");
    }
}
