/*
 * Implements ISponsors, but reading List throws NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public partial class TartuCityMarathonSponsors : ISponsors
    {
        public List<Sponsor> List => throw new NotImplementedException ();
    }
}
