/*
 * Implements IMapRoutes for the Tartu Rattaralli classes, exposing a MapRoute list.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public class TartuRattaralliMapRoutes : IMapRoutes
    {
        public List<MapRoute> List {
            get {
                throw new NotImplementedException ();
            }
        }
    }
}
