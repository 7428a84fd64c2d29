/*
 * Extends the map with route, pin, selected-location and position state, and exposes one event per
 * kind of change, which the Invoke methods raise.
 */
using SeltaVex;
using Xamarin.Forms.Maps;
using System.Collections.Generic;
using Xamarin.Forms;
using System;

namespace SeltaVex
{
	/// <summary>
	/// Map that supports custom pins and selected locations
	/// </summary>
	public class MarathonMap : Map
	{
		public MapRoute Route { get; set; }
		public Position UserPosition { get; set; }
		public List<CustomPin> CustomPins { get; set; }
		public List<MapLocation> SelectedMapLocations { get; set; }
		public float ZoomLevel;
		private Position mapPosition;
		public event System.Action RouteChanged;
		public event System.Action PinChanged;
		public event System.Action SelectedLocationsChanged;
		public event System.Action MapPositionChanged;

		/// <summary>
		/// The setter raises MapPositionChanged on every assignment, even when the value is
		/// unchanged.
		/// </summary>
		public Position MapPosition
		{
			get
			{
				return this.mapPosition;
			}
			set
			{
				this.mapPosition = value;
				InvokeMapPositionChanged();
			}
		}

		public MarathonMap()
		{
			CustomPins = new List<CustomPin>();
			SelectedMapLocations = new List<MapLocation>();
			UserPosition = new Position(181, 91);    // Exceeds the limit of lat and lon values so we know it hasn't been set correctly
			MapType = MapType.Street;
			UpdateIsShowingUser();
		}

			/// <summary>
			/// Also raises SelectedLocationsChanged, so handlers of that event refresh after a
			/// route change too.
			/// </summary>
			public void InvokeRouteChanged()
			{
				if (RouteChanged != null)
					RouteChanged();

				if (SelectedLocationsChanged != null)
					SelectedLocationsChanged();
			}
			public void InvokePinChanged()
			{
				if (PinChanged != null)
					PinChanged();
			}
		public void InvokeSelectedLocationsChanged()
		{
			if (SelectedLocationsChanged != null)
				SelectedLocationsChanged();
		}
		private void InvokeMapPositionChanged()
		{
			if (MapPositionChanged != null)
				MapPositionChanged();
		}
		/// <summary>
		/// Runs unawaited from the constructor, so IsShowingUser is set only once the permission
		/// check completes, after construction has returned.
		/// </summary>
		private async void UpdateIsShowingUser()
		{
			IsShowingUser = await PermissionUtils.IsLocationPermissionGranted();
		}
	}
}
