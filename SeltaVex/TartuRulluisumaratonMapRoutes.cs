/*
 * Implements IMapRoutes for the Tartu Rulluisumaraton classes, exposing a MapRoute list.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public class TartuRulluisumaratonMapRoutes : IMapRoutes
    {
        public List<MapRoute> List {
            get {
                throw new NotImplementedException ();
            }
        }
    }
}
