using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Platform independant interfac efor marathon sponsors
    /// </summary>
    public interface ISponsors
    {
        /// <summary>
        /// Sponsors for one marathon, with one implementation per event.
        /// </summary>
        List<Sponsor> List { get; }
    }
}
