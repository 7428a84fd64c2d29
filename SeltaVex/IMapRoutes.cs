using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Platform independant interface for marathon map routes
    /// </summary>
    public interface IMapRoutes
    {
        /// <summary>
        /// Map routes for one marathon, with one implementation per event.
        /// </summary>
        List<MapRoute> List { get; }
    }
}
