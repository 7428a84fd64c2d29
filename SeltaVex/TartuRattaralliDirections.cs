/*
 * Implements IDirections for the Tartu Rattaralli classes, exposing a DirectionsLocation list and
 * an Update method.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public class TartuRattaralliDirections : IDirections
    {
        public List<DirectionsLocation> List => throw new NotImplementedException ();

        public void Update()
        {
            throw new NotImplementedException ();
        }
    }
}
