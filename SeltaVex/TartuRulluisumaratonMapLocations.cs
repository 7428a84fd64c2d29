/*
 * Implements IMapLocations for the Tartu Rulluisumaraton classes, exposing a MapLocation list.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public class TartuRulluisumaratonMapLocations : IMapLocations
    {
        public List<MapLocation> List {
            get {
                throw new NotImplementedException ();
            }
        }
    }
}
