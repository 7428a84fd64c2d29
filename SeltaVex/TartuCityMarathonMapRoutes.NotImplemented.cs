/*
 * Implements IMapRoutes, but reading List throws NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public partial class TartuCityMarathonMapRoutes : IMapRoutes
    {
        public List<MapRoute> List {
            get {
                throw new NotImplementedException ();
            }
        }
    }
}
