/*
 * A full-screen map with a floating button menu stacked above a bottom-right open button, plus
 * overlays for map symbols, participants and tracked participants. Each route button carries a
 * 1-based tag, and tapping it calls RouteSelected. RouteSelected highlights that button, sets the
 * map's route and recomputes which locations show. It then notifies the map and RouteChanged
 * subscribers, and can frame the route. While the symbols overlay is shown, changes to the symbol
 * list refresh the shown locations, so ShowMapSymbolsOverlay and HideMapSymbolsOverlay must be
 * called in pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public class MapLayout : AbsoluteLayout
	{
		/// <summary>
		/// Side length of every floating button. Together with ButtonMargin it sets the 72-unit
		/// step between stacked buttons.
		/// </summary>
		const int ButtonSize = 56;
		const int ButtonMargin = 16;

		public readonly MarathonMap Map;
		public readonly FloatingActionButton OpenButton;
		public readonly FloatingActionButton UserLocationButton;
		public readonly FloatingActionButton MapSymbolsButton;
		public readonly ClickableOverlay ButtonContainer;
		public readonly ParticipantsOverlay ParticipantsOverlay;
		public readonly TrackedParticipantsLayout TrackedContestantsContainer;
		readonly MapSymbolsOverlay mapSymbolsOverlay;
		/// <summary>
		/// Route buttons in MapRoutes.List order, each tagged with its list index plus one.
		/// </summary>
		readonly List<FloatingActionButton> routeButtons;
		/// <summary>
		/// Location button, symbols button, then route buttons: the order they stack upward and the
		/// set ShowButtons and HideButtons toggle. OpenButton is not in it, so it stays visible.
		/// </summary>
		readonly List<FloatingActionButton> menuButtons;

		public event EventHandler<RouteEventArgs> RouteChanged;

		public bool MapSymbolsVisible => mapSymbolsOverlay.IsVisible;

		public MapLayout ()
		{
			Map = new MarathonMap ();

			ButtonContainer = new ClickableOverlay { BackgroundColor = Colours.OverlayBackgroundColour, IsVisible = false };

			OpenButton = new FloatingActionButton { SvgSource = "ic_add_white", Effect = FloatingActionButtonEffect.Rotate };
			UserLocationButton = new FloatingActionButton { SvgSource = "ic_my_location_white" };
			MapSymbolsButton = new FloatingActionButton { SvgSource = "ic_layers_white" };

			routeButtons = new List<FloatingActionButton> ();
			for (int i = 0; i < MapRoutes.List.Count; i++)
			{
				var route = MapRoutes.List [i];
				// Tags are 1-based: the route at index 0 gets tag 1, which RouteSelected turns
				// back with index - 1.
				var routeButton = new FloatingActionButton { Tag = i + 1 };
				// The lambda captures this per-iteration copy; capturing the shared loop variable
				// i would give every handler its final value.
				var index = routeButton.Tag;
				if (string.IsNullOrEmpty (route.ImageSource))
				{
					routeButton.Text = route.Name;
				}
				else
				{
					routeButton.SvgSource = route.ImageSource;
				}
				// Passes true for moveToRoute, so a tap also frames the tapped route on the map.
				routeButton.TouchUpInside += (sender, e) => RouteSelected (index, true, true);
				routeButtons.Add (routeButton);
			}
			menuButtons = new List<FloatingActionButton> { UserLocationButton, MapSymbolsButton };
			menuButtons.AddRange (routeButtons);

			mapSymbolsOverlay = new MapSymbolsOverlay { IsVisible = false };
			ParticipantsOverlay = new ParticipantsOverlay { IsVisible = false };
			TrackedContestantsContainer = new TrackedParticipantsLayout ();

			// Children added later sit above earlier ones, so the map is at the bottom and the
			// overlays are on top.
			Children.Add (Map);
			Children.Add (ButtonContainer);
			foreach (var button in menuButtons)
			{
				// Menu buttons start hidden until ShowButtons.
				button.IsVisible = false;
				Children.Add (button);
			}
			Children.Add (OpenButton);
			Children.Add (mapSymbolsOverlay);
			Children.Add (ParticipantsOverlay);
			Children.Add (TrackedContestantsContainer);
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);

			AbsoluteLayout.SetLayoutBounds (Map, new Rectangle (0, 0, width, height));
			AbsoluteLayout.SetLayoutBounds (ButtonContainer, new Rectangle (0, 0, width, height));

			// Example: width 400 and height 700 put OpenButton at (328, 628). The location button
			// goes to y 556, the symbols button to 484, and the first route button to 412.
			var buttonX = width - ButtonSize - ButtonMargin;
			var buttonY = height - ButtonSize - ButtonMargin;
			AbsoluteLayout.SetLayoutBounds (OpenButton, new Rectangle (buttonX, buttonY, ButtonSize, ButtonSize));
			foreach (var button in menuButtons)
			{
				buttonY -= ButtonSize + ButtonMargin;
				AbsoluteLayout.SetLayoutBounds (button, new Rectangle (buttonX, buttonY, ButtonSize, ButtonSize));
			}

			AbsoluteLayout.SetLayoutBounds (mapSymbolsOverlay, new Rectangle (0, 0, width, height));
			AbsoluteLayout.SetLayoutBounds (ParticipantsOverlay, new Rectangle (0, 0, width, height));

			// The tracked participants slide down from above the map when shown
			var trackedHeight = TrackedContestantsContainer.Children.Count * (Sizes.Dp.TrackChildrenHeight + Sizes.Dp.TrackChildrenPadding);
			// The negative y places the container wholly above the top edge. If each row took 50
			// units, three rows would give height 150 at y -150.
			AbsoluteLayout.SetLayoutBounds (TrackedContestantsContainer, new Rectangle (0, -trackedHeight, width, trackedHeight));
		}

		/// <summary>
		/// index is a route button's 1-based tag; 0 or a value past the route count fails at the
		/// list indexer.
		/// </summary>
		public void RouteSelected (int index, bool moveToRoute, bool animate)
		{
			var route = MapRoutes.List [index - 1];
			foreach (var button in routeButtons)
			{
				if (button.Tag == index)
				{
					button.Select ();
				}
				else
				{
					button.UnSelect ();
				}
			}

			// The route must be set before UpdateSelectedLocations, which reads its name. The map
			// hears of the change before RouteChanged subscribers do.
			Map.Route = route;
			UpdateSelectedLocations ();
			Map.InvokeRouteChanged ();
			RouteChanged?.Invoke (this, new RouteEventArgs (route));

			if (moveToRoute)
			{
				// Flattens the route's line segments and adds its location points, so the framing
				// covers both.
				var positions = route.Coordinates.SelectMany (c => c).Concat (route.Locations.Select (l => l.Position)).ToList ();
				// With no points at all the camera is left where it is.
				if (positions.Count > 0)
				{
					var north = positions.Max (p => p.Latitude);
					var south = positions.Min (p => p.Latitude);
					var east = positions.Max (p => p.Longitude);
					var west = positions.Min (p => p.Longitude);
					// Example: latitudes 10.0 to 10.4 and longitudes 20.0 to 20.6 give centre
					// (10.2, 20.3) and a span of 0.48 by 0.72 degrees, a 20% margin.
					var center = new Position ((north + south) / 2, (east + west) / 2);
					Map.MoveToRegion (new MapSpan (center, (north - south) * 1.2, (east - west) * 1.2));
				}
			}
		}

		/// <summary>
		/// A location is kept when it has no VisibleWhen or lists the current route name, and a
		/// selected symbol in FilteredList has its type.
		/// </summary>
		void UpdateSelectedLocations ()
		{
			var routeName = Map.Route?.Name;
			Map.SelectedMapLocations = MapLocations.List.FindAll (location =>
				(location.VisibleWhen == null || location.VisibleWhen.Contains (routeName))
				&& MapSymbols.FilteredList.Any (symbol => symbol.Type == location.Type && symbol.Selected));
		}

		public void ShowButtons ()
		{
			ButtonContainer.IsVisible = true;
			foreach (var button in menuButtons)
			{
				button.IsVisible = true;
			}
		}

		public void HideButtons ()
		{
			ButtonContainer.IsVisible = false;
			foreach (var button in menuButtons)
			{
				button.IsVisible = false;
			}
		}

		/// <summary>
		/// Each call adds one handler, so it must be matched by one HideMapSymbolsOverlay call.
		/// </summary>
		public void ShowMapSymbolsOverlay ()
		{
			mapSymbolsOverlay.IsVisible = true;
			MapSymbols.FilteredList.CollectionChanged += MapSymbolsChanged;
		}

		public void HideMapSymbolsOverlay ()
		{
			mapSymbolsOverlay.IsVisible = false;
			MapSymbols.FilteredList.CollectionChanged -= MapSymbolsChanged;
		}

		/// <summary>
		/// Recomputes the list before telling the map, so the map reads the new selection.
		/// </summary>
		void MapSymbolsChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			UpdateSelectedLocations ();
			Map.InvokeSelectedLocationsChanged ();
		}

		/// <summary>
		/// Pins are keyed by icon source: a known icon moves its pin, an unknown one adds a pin at
		/// the position.
		/// </summary>
		public void UpdatePin (Position position, string svg)
		{
			var pin = Map.CustomPins.Find (p => p.IconSource == svg);
			if (pin == null)
			{
				Map.CustomPins.Add (new CustomPin { Position = position, IconSource = svg });
			}
			else
			{
				pin.Position = position;
			}
		}

		public void UpdateStrings ()
		{
			ParticipantsOverlay.UpdateStrings ();
			TrackedContestantsContainer.UpdateStrings ();
		}
	}
}
