/*
 * Event argument carriers for geolocation: one holds a GeoPosition fix, the other a
 * GeolocationError, each set in the constructor and read-only from outside.
 */
using System;

namespace SeltaVex
{
    public class PositionEventArgs : EventArgs
    {
        public GeoPosition Position { get; private set; }

        public PositionEventArgs(GeoPosition position)
        {
            Position = position;
        }
    }

    public class PositionErrorEventArgs : EventArgs
    {
        public GeolocationError Error { get; private set; }

        public PositionErrorEventArgs(GeolocationError error)
        {
            Error = error;
        }
    }
}
