/*
 * Implements IMapLocations for the Tartu Rattaralli classes, exposing a MapLocation list.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public class TartuRattaralliMapLocations : IMapLocations
    {
        public List<MapLocation> List {
            get {
                throw new NotImplementedException ();
            }
        }
    }
}
