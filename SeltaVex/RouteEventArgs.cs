/*
 * Event arguments carrying one MapRoute, set at construction and read-only.
 */
using System;

namespace SeltaVex
{
    public class RouteEventArgs : EventArgs
    {
        public MapRoute Route { get; }

        public RouteEventArgs (MapRoute route)
        {
            Route = route;
        }
    }
}
