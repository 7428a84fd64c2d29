/*
 * Implements ISponsors for Tartu Rulluisumaraton, exposing a Sponsor list.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public class TartuRulluisumaratonSponsors : ISponsors
    {
        public List<Sponsor> List => throw new NotImplementedException ();
    }
}
