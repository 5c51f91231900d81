// Stand-in for Windows.Devices.Geolocation (UWP): a Geolocator that replays the positions and
// locator statuses of the drive (Stubs.Drive), following its current step.
using System;
using Stubs;
using Windows.Foundation;

namespace Windows.Devices.Geolocation
{
    public enum PositionAccuracy
    {
        Default,
        High,
    }

    public enum PositionStatus
    {
        Ready,
        Initializing,
        NoData,
        Disabled,
        NotInitialized,
        NotAvailable,
    }

    public struct BasicGeoposition
    {
        public double Latitude;
        public double Longitude;
        public double Altitude;
    }

    public class Geopoint
    {
        /// <summary>
        /// Internal here, whereas in UWP app code can build a Geopoint from a BasicGeoposition
        /// itself.
        /// </summary>
        internal Geopoint(BasicGeoposition position) => Position = position;

        public BasicGeoposition Position { get; }
    }

    public class Geocoordinate
    {
        internal Geocoordinate(Geopoint point, double accuracy)
        {
            Point = point;
            Accuracy = accuracy;
        }

        public Geopoint Point { get; }
        /// <summary>
        /// Accuracy of the fix in metres.
        /// </summary>
        public double Accuracy { get; }
    }

    public class Geoposition
    {
        internal Geoposition(Geocoordinate coordinate) => Coordinate = coordinate;

        public Geocoordinate Coordinate { get; }
    }

    public class PositionChangedEventArgs
    {
        internal PositionChangedEventArgs(Geoposition position) => Position = position;

        public Geoposition Position { get; }
    }

    public class StatusChangedEventArgs
    {
        internal StatusChangedEventArgs(PositionStatus status) => Status = status;

        public PositionStatus Status { get; }
    }

    /// <summary>
    /// Starts tracking when the first handler is attached; a handler attached later gets the
    /// current status or fix at once. StatusChanged is raised when the drive's status changes,
    /// PositionChanged when the drive's fix moves at least MovementThreshold metres.
    /// </summary>
    public class Geolocator
    {
        private readonly object gate = new object();
        private TypedEventHandler<Geolocator, PositionChangedEventArgs> positionChanged;
        private TypedEventHandler<Geolocator, StatusChangedEventArgs> statusChanged;
        private bool tracking;
        private PositionStatus status = PositionStatus.NotInitialized;
        private Geoposition position;

        /// <summary>
        /// Both desired-accuracy settings are only stored here: each fix and its Accuracy come from
        /// the drive's step whatever is asked, unlike UWP, where they steer how precise a fix the
        /// system seeks.
        /// </summary>
        public PositionAccuracy DesiredAccuracy { get; set; }
        public uint? DesiredAccuracyInMeters { get; set; }
        public double MovementThreshold { get; set; }

        public event TypedEventHandler<Geolocator, PositionChangedEventArgs> PositionChanged
        {
            add
            {
                lock (gate)
                {
                    positionChanged += value;
                    if (!Start() && position != null)
                    {
                        value(this, new PositionChangedEventArgs(position));
                    }
                }
            }
            remove
            {
                lock (gate)
                {
                    positionChanged -= value;
                }
            }
        }

        public event TypedEventHandler<Geolocator, StatusChangedEventArgs> StatusChanged
        {
            add
            {
                lock (gate)
                {
                    statusChanged += value;
                    if (!Start())
                    {
                        value(this, new StatusChangedEventArgs(status));
                    }
                }
            }
            remove
            {
                lock (gate)
                {
                    statusChanged -= value;
                }
            }
        }

        /// <summary>
        /// Follows the drive from now on; false when it already did.
        /// </summary>
        private bool Start()
        {
            if (tracking)
            {
                return false;
            }
            tracking = true;
            // This handler stays attached to the drive once tracking has started, so removing
            // every event handler does not stop tracking here, unlike UWP, which stops when
            // PositionChanged has no handlers left.
            Drive.Instance.StepChanged += (sender, e) => Follow();
            Follow();
            return true;
        }

        /// <summary>
        /// Raises what changed between the last reported state and the drive's current step.
        /// </summary>
        private void Follow()
        {
            lock (gate)
            {
                var step = Drive.Instance.Current.Position;
                var newStatus = Enum.Parse<PositionStatus>(step.Status);
                if (newStatus != status)
                {
                    status = newStatus;
                    statusChanged?.Invoke(this, new StatusChangedEventArgs(status));
                }
                if (step.Latitude.HasValue && step.Longitude.HasValue &&
                    (position == null || Distance(position.Coordinate.Point.Position, step.Latitude.Value, step.Longitude.Value) >= MovementThreshold))
                {
                    var point = new BasicGeoposition { Latitude = step.Latitude.Value, Longitude = step.Longitude.Value, Altitude = step.Altitude };
                    position = new Geoposition(new Geocoordinate(new Geopoint(point), step.Accuracy));
                    positionChanged?.Invoke(this, new PositionChangedEventArgs(position));
                }
            }
        }

        /// <summary>
        /// Great-circle distance in metres.
        /// </summary>
        private static double Distance(BasicGeoposition from, double latitude, double longitude)
        {
            double rad = Math.PI / 180;
            double dLat = (latitude - from.Latitude) * rad / 2, dLon = (longitude - from.Longitude) * rad / 2;
            double h = Math.Sin(dLat) * Math.Sin(dLat) + Math.Cos(from.Latitude * rad) * Math.Cos(latitude * rad) * Math.Sin(dLon) * Math.Sin(dLon);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }
    }
}
