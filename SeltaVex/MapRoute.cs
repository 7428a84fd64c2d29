/*
 * Holds one course: short and long names, an optional image, marker points and one or more
 * coordinate tracks. The file name is kept privately and read only by DecodePoints, which appends
 * the decoded track to Coordinates, adding another entry on every call.
 */
using Xamarin.Forms.Maps;
using System.Collections.Generic;

namespace SeltaVex {
	public class MapRoute
	{
		readonly string fileName;

		public string Name { get; set; }

		public string LongName { get; set; }

		public string ImageSource { get; private set; }

		public List<List<Position>> Coordinates { get; private set; }

		public List<MapPoint> Locations { get; private set; }

		public MapRoute (string name, string fileName, string imageSource = null)
		{
			Name = name;
			this.fileName = fileName;
			ImageSource = imageSource;
			Coordinates = new List<List<Position>>();
			Locations = new List<MapPoint>();
		}

		public void DecodePoints()
		{
			Coordinates.Add(Codec.DecodeGpxFile(fileName));
		}
	}
}
