/*
 * Data shapes for map content: a point, a polygon and a polyline, all sharing a location type and
 * a VisibleWhen list of strings. A polygon also creates one child point at its center, with the
 * polygon's type.
 */
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public class MapLocation
	{
		public MapLocationType Type { get; set; }
		public List<string> VisibleWhen { get; set;}
	}

	public class MapPoint : MapLocation
	{
		public Position Position { get; private set; }

		public MapPoint (Position position)
		{			
			this.Position = position;
		}
	}

	public class MapPolygon : MapLocation
	{
		public List<Position> Corners { get; private set; }

		private Position centerPos {
			// The center is the plain mean of the corner latitudes and longitudes; for example,
			// corners (0,0), (0,2), (2,2) and (2,0) give (1,1).
			get {
				var x = 0.0;
				var y = 0.0;

				foreach (var corner in this.Corners) {
					x += corner.Latitude;
					y += corner.Longitude;
				}

				x = x / this.Corners.Count;
				y = y / this.Corners.Count;

				return new Position (x, y);
			}
		}

		public List<MapPoint> Children {get;set;}

		public MapPolygon (MapLocationType locationType, params Position[] corners)
		{
			this.Corners = new List<Position> ();
			this.Corners.AddRange (corners);

			// The corners must be filled first, because centerPos reads them.
			var point = new MapPoint (this.centerPos);

			point.Type = locationType;

			this.Children = new List<MapPoint> ();
			this.Children.Add (point);

			this.Type = locationType;
		}
	}

	public class MapPolyline : MapLocation
	{
		public List<Position> Points { get; private set; }

		public MapPolyline (params Position[] points)
		{			
			this.Points = new List<Position> ();
			this.Points.AddRange (points);
		}
	}
}
