/*
 * One map legend entry; starts selected, and equality compares only Type, so symbols of one type
 * count as equal whatever their title or selection.
 */
using System;

namespace SeltaVex
{
	public class MapSymbol : IEquatable<MapSymbol>
	{
		public bool Selected { get; set; }
		public bool ShouldTint { get; set; }
		public string Title { get; set; }
		public string SvgSource { get; set; }
		public MapLocationType Type { get; set; }

		public MapSymbol ()
		{
			this.Selected = true;
		}

		public bool Equals (MapSymbol other)
		{
			return this.Type == other.Type;
		}
	}
}
