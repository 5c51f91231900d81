/*
 * Keeps one shared Geolocator set for high accuracy and 3-metre movement updates, and caches the
 * latest coordinate and status that its events push into the properties. IsAccurate combines those
 * cached values into a single fix-quality check. The class also holds at most one extended
 * execution session for location tracking. Starting a session first ends any stored one, and only
 * a granted request is kept. A revocation on resume re-requests the extension; any other
 * revocation only raises a toast. Failures go to toasts and HockeyApp telemetry and are never
 * thrown to callers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.ApplicationModel.ExtendedExecution;
using Windows.Devices.Geolocation;

namespace ValneTro.Services
{
    public partial class LocationService
    {
        private Geolocator _locator;
        private ExtendedExecutionSession session;

        public static LocationService Instance { get; }

        /// <summary>
        /// Runs once, before Instance is first read; Instance is still null here, so the coalesce
        /// always creates the single instance.
        /// </summary>
        static LocationService() => Instance = Instance ?? new LocationService();

        private LocationService()
        {
            // Stays Initializing until the first StatusChanged event replaces it.
            Status = PositionStatus.Initializing;
            _locator = new Geolocator();
            _locator.DesiredAccuracy = Windows.Devices.Geolocation.PositionAccuracy.High;
            _locator.DesiredAccuracyInMeters = 0;
            // PositionChanged fires only after the device has moved about 3 metres from the last
            // reported point.
            _locator.MovementThreshold = 3;
            _locator.PositionChanged += _locator_PositionChanged;
            _locator.StatusChanged += _locator_StatusChanged;
        }

        private void _locator_StatusChanged(Geolocator sender, StatusChangedEventArgs args)
        {
            Status = args.Status;
        }

        public Geocoordinate Position { get; private set; }
        public PositionStatus Status { get; private set; }

        /// <summary>
        /// Needs a cached fix, a Ready status, latitude and longitude both non-zero, and an
        /// accuracy radius of 50 metres or less; e.g. a Ready fix at 12.3, 45.6 with Accuracy 60
        /// gives false.
        /// </summary>
        public bool IsAccurate => Position != null &&
                            Status == PositionStatus.Ready &&
                            Position.Point.Position.Latitude != 0 &&
                            Position.Point.Position.Longitude != 0 &&
                            Position.Accuracy <= 50;

        private void _locator_PositionChanged(Geolocator sender, PositionChangedEventArgs args)
        {
            Position = args.Position.Coordinate;
        }

        public Geolocator Locator { get { return _locator; } }
        public ExtendedExecutionSession ExtendedSession { get { return session; } }

        public async Task<bool> StartLocationExtensionSession()
        {
            // Ending the stored session first detaches its Revoked handler and disposes it, so
            // only one session is ever kept.
            if (session != null)
            {
                StopLocationExtensionSession();
            }

            try
            {
                var newSession = new ExtendedExecutionSession();
                newSession.Description = "Location Tracker";
                newSession.Reason = ExtendedExecutionReason.LocationTracking;
                newSession.Revoked += ExtendedExecutionSession_Revoked;
                var result = await newSession.RequestExtensionAsync();

                // A denied session is disposed and never stored; because any earlier session was
                // already stopped, session stays null and the method returns false.
                if (result == ExtendedExecutionResult.Denied)
                {
                    newSession.Dispose();
                    Microsoft.HockeyApp.HockeyClient.Current.TrackEvent("Could not start background session: Denied.");
                    NotificationService.Instance.SendToast("ERROR - Could not register background task", false);
                    return false;
                }
                else if (result == ExtendedExecutionResult.Allowed)
                {
                    Debug.WriteLine("StartLocationExtensionSession:  Success.");
                    // Only an allowed request replaces the field, and its Revoked handler stays
                    // attached until StopLocationExtensionSession runs.
                    this.session = newSession;
                }

                newSession = null;
            }
            catch (Exception ex)
            {
                NotificationService.Instance.SendToast("ERROR - Could not start background session: " + ex.Message, false);
                Microsoft.HockeyApp.HockeyClient.Current.TrackEvent("Could not start background session: " + ex.Message);
                Microsoft.HockeyApp.HockeyClient.Current.TrackException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ends the stored background session, if any, so a new one can be requested.
        /// </summary>
        public void StopLocationExtensionSession()
        {
            // Safe to call repeatedly; it does nothing when no session is stored.
            if (session != null)
            {
                session.Revoked -= ExtendedExecutionSession_Revoked;
                session.Dispose();
                session = null;
            }
        }

        private async void ExtendedExecutionSession_Revoked(object sender, ExtendedExecutionRevokedEventArgs args)
        {
            // The extension is requested again on the stored field, not on the sender, so this
            // relies on session still being set.
            if (args.Reason == ExtendedExecutionRevokedReason.Resumed)
            {
                try
                {
                    var result = await session.RequestExtensionAsync();
                    if (result == ExtendedExecutionResult.Denied)
                    {
                        // A denied renewal drops the session entirely, so a later
                        // StartLocationExtensionSession call starts from nothing.
                        StopLocationExtensionSession();
                        NotificationService.Instance.SendToast("Could not extend the background task!", false);
                    }
                }
                catch (Exception ex)
                {
                    NotificationService.Instance.SendToast("Could not extend the background task: " + ex.Message, false);
                    Microsoft.HockeyApp.HockeyClient.Current.TrackEvent("Could not extend background session: " + ex.Message);
                    Microsoft.HockeyApp.HockeyClient.Current.TrackException(ex);
                }
            }
            else
            {
                // For other revocation reasons, the session is left stored and subscribed; the
                // next StartLocationExtensionSession call disposes it.
                NotificationService.Instance.SendToast("Background task stopped: " + args.Reason.ToString(), false);
            }
        }
    }
}
