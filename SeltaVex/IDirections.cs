using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Platform independant interface for marathon directions.
    /// </summary>
    public interface IDirections
    {
        /// <summary>
        /// Locations for directions, with Update as the platform call to refresh them.
        /// </summary>
        List<DirectionsLocation> List { get; }
        void Update();
    }
}
