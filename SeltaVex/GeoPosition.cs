using System;

namespace SeltaVex
{
    /// <summary>
    /// A position reported by the device's geolocator
    /// </summary>
    public class GeoPosition
    {
        /// <summary>
        /// DateTimeOffset keeps the offset the reading was stamped with, so readings from different
        /// time zones still compare correctly.
        /// </summary>
        public DateTimeOffset Timestamp { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Accuracy of the position in meters
        /// </summary>
        public double Accuracy { get; set; }

        /// <summary>
        /// Heading in degrees relative to true north
        /// </summary>
        public double Heading { get; set; }

        /// <summary>
        /// Speed in meters per second
        /// </summary>
        public double Speed { get; set; }
    }
}
