/*
 * Implements IMapLocations, but reading List throws NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public partial class TartuCityMarathonMapLocations : IMapLocations
    {
        public List<MapLocation> List {
            get {
                throw new NotImplementedException ();
            }
        }
    }
}
