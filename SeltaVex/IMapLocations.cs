using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Platform independant interface for marathon locations
    /// </summary>
    public interface IMapLocations
    {
        /// <summary>
        /// Map locations for one marathon, with one implementation per event.
        /// </summary>
        List<MapLocation> List { get; }
    }
}
