/*
 * Implements ISponsors for Tartu Rattaralli, exposing a Sponsor list.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public class TartuRattaralliSponsors : ISponsors
    {
        public List<Sponsor> List => throw new NotImplementedException ();
    }
}
