/*
 * Implements IDirections, but reading List or calling Update throws NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public partial class TartuCityMarathonDirections : IDirections
    {
        public List<DirectionsLocation> List => throw new NotImplementedException ();

        public void Update()
        {
            throw new NotImplementedException ();
        }
    }
}
