// Stand-in for Xamarin.Forms.Maps (not served here): positions, distances and spans with their real arithmetic,
// and a Map that keeps its region, type, pins and whether it shows the user; a platform renderer draws it.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Maps
{
	public struct Position
	{
		public double Latitude { get; }
		public double Longitude { get; }

		// Latitudes past the poles are held at ±90; longitudes are kept within ±180.
		public Position (double latitude, double longitude)
		{
			Latitude = Math.Min (Math.Max (latitude, -90), 90);
			Longitude = Math.Min (Math.Max (longitude, -180), 180);
		}

		public override string ToString () => $"{Latitude:0.######},{Longitude:0.######}";
	}

	public struct Distance
	{
		public double Meters { get; }
		public double Kilometers => Meters / 1000;

		public Distance (double meters)
		{
			Meters = meters;
		}

		public static Distance FromKilometers (double kilometers) => new Distance (kilometers * 1000);
	}

	public class MapSpan
	{
		// Kilometres in one degree of latitude (the earth's mean circumference over 360).
		const double KmPerDegree = 40030.17 / 360;

		public Position Center { get; }
		public double LatitudeDegrees { get; }
		public double LongitudeDegrees { get; }

		public MapSpan (Position center, double latitudeDegrees, double longitudeDegrees)
		{
			Center = center;
			LatitudeDegrees = Math.Min (Math.Max (latitudeDegrees, 8.99e-6), 90);
			LongitudeDegrees = Math.Min (Math.Max (longitudeDegrees, 8.99e-6), 180);
			if (double.IsNaN (latitudeDegrees))
				LatitudeDegrees = latitudeDegrees;
			if (double.IsNaN (longitudeDegrees))
				LongitudeDegrees = longitudeDegrees;
		}

		// Half of the span's smaller side.
		public Distance Radius
		{
			get
			{
				var latKm = LatitudeDegrees * KmPerDegree;
				var lonKm = LongitudeDegrees * KmPerDegree * Math.Cos (Center.Latitude * Math.PI / 180);
				return Distance.FromKilometers (Math.Min (latKm, lonKm) / 2);
			}
		}

		public static MapSpan FromCenterAndRadius (Position center, Distance radius)
		{
			var latDegrees = 2 * radius.Kilometers / KmPerDegree;
			var lonDegrees = latDegrees / Math.Cos (center.Latitude * Math.PI / 180);
			return new MapSpan (center, latDegrees, lonDegrees);
		}
	}

	public enum MapType { Street, Satellite, Hybrid }
	public class Map : View
	{
		public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create (nameof (IsShowingUser), typeof (bool), typeof (Map), false);

		public MapType MapType { get; set; }

		public bool IsShowingUser
		{
			get { return (bool)GetValue (IsShowingUserProperty); }
			set { SetValue (IsShowingUserProperty, value); }
		}

		public MapSpan VisibleRegion { get; private set; }
		public MapSpan LastMoveToRegion { get; private set; }

		// As Xamarin.Forms.Maps does, the platform's renderer hears of the move through the MessagingCenter.
		public void MoveToRegion (MapSpan mapSpan)
		{
			LastMoveToRegion = mapSpan;
			VisibleRegion = mapSpan;
			MessagingCenter.Send (this, "MapMoveToRegion", mapSpan);
		}
	}
}
