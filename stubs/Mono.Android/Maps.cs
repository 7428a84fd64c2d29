// Stand-in for Google Play services' maps for Xamarin.Android (Android.Gms.Maps, not served here): a map view whose
// GoogleMap records its camera, polylines, polygons and markers, and raises camera and my-location changes. Nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Locations;

namespace Android.Gms.Maps
{
	public interface IOnMapReadyCallback
	{
		void OnMapReady (GoogleMap googleMap);
	}

	public class MapView : Views.View
	{
		public MapView (Context context) : base (context)
		{
			Map = new GoogleMap ((LocationManager)context.GetSystemService (Context.LocationService));
		}

		// The map this view shows (for the phone to show what is on it).
		public GoogleMap Map { get; }

		/// <summary>
		/// Calls back at once, before this call returns; Google's map calls back on the main thread
		/// once the map is ready.
		/// </summary>
		public void GetMapAsync (IOnMapReadyCallback callback) => callback.OnMapReady (Map);
	}

	public class CameraUpdate : Java.Lang.Object
	{
		internal CameraPosition Position;
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) => new CameraUpdate { Position = new CameraPosition (latLng, zoom) };
	}

	// Its my-location layer follows the device's location service while enabled.
	public class GoogleMap : Java.Lang.Object, ILocationListener
	{
		public const float MaxZoomLevel = 21, MinZoomLevel = 2;

		readonly LocationManager locations;
		readonly List<Marker> markers = new List<Marker> ();
		readonly List<Polyline> polylines = new List<Polyline> ();
		readonly List<Polygon> polygons = new List<Polygon> ();
		bool myLocationEnabled;

		internal GoogleMap (LocationManager locations)
		{
			this.locations = locations;
		}

		public CameraPosition CameraPosition { get; private set; } = new CameraPosition (new LatLng (0, 0), MinZoomLevel);
		public Location MyLocation { get; private set; }
		public IReadOnlyList<Marker> Markers => markers;
		public IReadOnlyList<Polyline> Polylines => polylines;
		public IReadOnlyList<Polygon> Polygons => polygons;

		public event EventHandler<CameraChangeEventArgs> CameraChange;
		public event EventHandler<MyLocationChangeEventArgs> MyLocationChange;

		public bool MyLocationEnabled
		{
			get { return myLocationEnabled; }
			set
			{
				if (myLocationEnabled == value)
					return;
				myLocationEnabled = value;
				MyLocation = null;
				if (!value)
				{
					locations.RemoveUpdates (this);
					return;
				}
				locations.RequestLocationUpdates (LocationManager.GpsProvider, 0, 0, this);
				var last = locations.GetLastKnownLocation (LocationManager.GpsProvider);
				if (last != null)
					OnLocationChanged (last);
			}
		}

		public void OnLocationChanged (Location location)
		{
			MyLocation = location;
			MyLocationChange?.Invoke (this, new MyLocationChangeEventArgs (location));
		}

		public void MoveCamera (CameraUpdate update)
		{
			var zoom = Math.Min (Math.Max (update.Position.Zoom, MinZoomLevel), MaxZoomLevel);
			CameraPosition = new CameraPosition (update.Position.Target, zoom);
			CameraChange?.Invoke (this, new CameraChangeEventArgs (CameraPosition));
		}

		public Marker AddMarker (MarkerOptions options)
		{
			var marker = new Marker (options.Position, options.Icon);
			marker.Removal = () => markers.Remove (marker);
			markers.Add (marker);
			return marker;
		}

		public Polyline AddPolyline (PolylineOptions options)
		{
			var polyline = new Polyline (options.Points);
			polyline.Removal = () => polylines.Remove (polyline);
			polylines.Add (polyline);
			return polyline;
		}

		public Polygon AddPolygon (PolygonOptions options)
		{
			var polygon = new Polygon (options.Points);
			polygon.Removal = () => polygons.Remove (polygon);
			polygons.Add (polygon);
			return polygon;
		}

		public class CameraChangeEventArgs : EventArgs
		{
			public CameraChangeEventArgs (CameraPosition position)
			{
				Position = position;
			}

			public CameraPosition Position { get; }
		}

		public class MyLocationChangeEventArgs : EventArgs
		{
			public MyLocationChangeEventArgs (Location location)
			{
				Location = location;
			}

			public Location Location { get; }
		}
	}
}

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		public LatLng (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }

		public override string ToString () => string.Format (System.Globalization.CultureInfo.InvariantCulture, "{0:0.######},{1:0.######}", Latitude, Longitude);
	}

	public class CameraPosition : Java.Lang.Object
	{
		public CameraPosition (LatLng target, float zoom)
		{
			Target = target;
			Zoom = zoom;
		}

		public LatLng Target { get; }
		public float Zoom { get; }
	}

	// An icon from the app's drawables; resource 0 is the map's default marker.
	public class BitmapDescriptor : Java.Lang.Object
	{
		internal BitmapDescriptor (int resourceId)
		{
			ResourceId = resourceId;
		}

		public int ResourceId { get; }
	}

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromResource (int resourceId) => new BitmapDescriptor (resourceId);
		public static BitmapDescriptor DefaultMarker () => new BitmapDescriptor (0);
	}

	public class MarkerOptions : Java.Lang.Object
	{
		internal LatLng Position;
		internal BitmapDescriptor Icon = BitmapDescriptorFactory.DefaultMarker ();

		public MarkerOptions SetPosition (LatLng latlng)
		{
			Position = latlng;
			return this;
		}

		public MarkerOptions SetIcon (BitmapDescriptor icon)
		{
			Icon = icon;
			return this;
		}
	}

	public class PolylineOptions : Java.Lang.Object
	{
		internal readonly List<LatLng> Points = new List<LatLng> ();

		public PolylineOptions Add (LatLng point)
		{
			Points.Add (point);
			return this;
		}

		/// <summary>
		/// Colour and width are ignored and not kept, where Google's options set the line's stroke
		/// colour and width.
		/// </summary>
		public PolylineOptions InvokeColor (int color) => this;
		public PolylineOptions InvokeWidth (float width) => this;
	}

	public class PolygonOptions : Java.Lang.Object
	{
		internal readonly List<LatLng> Points = new List<LatLng> ();

		public PolygonOptions Add (LatLng point)
		{
			Points.Add (point);
			return this;
		}

		/// <summary>
		/// Both colours are ignored and not kept, where Google's options set the polygon's fill and
		/// outline colours.
		/// </summary>
		public PolygonOptions InvokeFillColor (int color) => this;
		public PolygonOptions InvokeStrokeColor (int color) => this;
	}

	public class Marker : Java.Lang.Object
	{
		internal Action Removal;

		internal Marker (LatLng position, BitmapDescriptor icon)
		{
			Position = position;
			Icon = icon;
		}

		public LatLng Position { get; }
		public BitmapDescriptor Icon { get; }

		public void Remove () => Removal ();
	}

	public class Polyline : Java.Lang.Object
	{
		internal Action Removal;

		internal Polyline (IList<LatLng> points)
		{
			Points = new List<LatLng> (points);
		}

		public IList<LatLng> Points { get; }

		public void Remove () => Removal ();
	}

	public class Polygon : Java.Lang.Object
	{
		internal Action Removal;

		internal Polygon (IList<LatLng> points)
		{
			Points = new List<LatLng> (points);
		}

		public IList<LatLng> Points { get; }

		public void Remove () => Removal ();
	}
}
