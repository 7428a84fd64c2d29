/*
 * Android renderer for MarathonMap that draws three groups of overlays on the Google map: the
 * route, the selected map locations and the custom pins. Each group is redrawn in full when its
 * event fires: what was drawn before is removed through stored Remove callbacks, then fresh
 * markers, polylines and polygons are added. Drawing needs the native map, so all three groups and
 * the last requested region are applied again in OnMapReady. In the other direction, camera moves
 * and the user's location are written back to the MarathonMap properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using SeltaVex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Maps.Android;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(SeltaVex.MarathonMap), typeof(MarathonMapRenderer))]

namespace SeltaVex.Droid.Renderers
{
    // Draws the marathon's map on the Google map: the route with its start, finish and checkpoints, the selected
    // places and the tracked participants' pins; follows the camera and the user's location back to the Forms map
    public class MarathonMapRenderer : MapRenderer
    {
        /// <summary>
        /// The message Forms maps send for MoveToRegion; the subscription below filters it to this
        /// renderer's map.
        /// </summary>
        const string MoveMessageName = "MapMoveToRegion";
        /// <summary>
        /// Polyline width in screen pixels, the unit Google Maps takes.
        /// </summary>
        const float LineWidth = 10;

        // What is drawn for each, so that it can be taken off again
        readonly List<Action> route = new List<Action>();
        readonly List<Action> locations = new List<Action>();
        readonly List<Action> pins = new List<Action>();

        public MarathonMapRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Valid only while Element is a MarathonMap; the draw and camera handlers rely on it.
        /// </summary>
        MarathonMap MarathonMap => (MarathonMap)Element;

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Maps.Map> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement is MarathonMap oldMap)
            {
                oldMap.RouteChanged -= DrawRoute;
                oldMap.SelectedLocationsChanged -= DrawLocations;
                oldMap.PinChanged -= DrawPins;
                MessagingCenter.Unsubscribe<Xamarin.Forms.Maps.Map, MapSpan>(this, MoveMessageName);
            }
            if (e.NewElement is MarathonMap newMap)
            {
                newMap.RouteChanged += DrawRoute;
                newMap.SelectedLocationsChanged += DrawLocations;
                newMap.PinChanged += DrawPins;
                // Passing newMap as the source limits the handler to moves requested on this map.
                MessagingCenter.Subscribe<Xamarin.Forms.Maps.Map, MapSpan>(this, MoveMessageName, (map, span) => MoveCamera(span), newMap);
            }
        }

        protected override void OnMapReady(GoogleMap map)
        {
            base.OnMapReady(map);

            // Native events are hooked here because the GoogleMap exists only from this point.
            map.CameraChange += OnCameraChange;
            map.MyLocationChange += OnMyLocationChange;
            map.MyLocationEnabled = Element.IsShowingUser;

            // Changes that arrived before the map was ready were skipped by the null checks, so
            // everything is drawn now from the element's current state.
            DrawRoute();
            DrawLocations();
            DrawPins();
            // Replays the last region asked for, which may have been requested before the map
            // existed.
            if (Element.LastMoveToRegion != null)
            {
                MoveCamera(Element.LastMoveToRegion);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Before the map is ready, the change is left to OnMapReady, which reads IsShowingUser
            // itself.
            if (e.PropertyName == Xamarin.Forms.Maps.Map.IsShowingUserProperty.PropertyName && NativeMap != null)
            {
                NativeMap.MyLocationEnabled = Element.IsShowingUser;
            }
        }

        void OnCameraChange(object sender, GoogleMap.CameraChangeEventArgs e)
        {
            // Keeps the Forms map's zoom and centre in step with gestures on the native map.
            MarathonMap.ZoomLevel = e.Position.Zoom;
            MarathonMap.MapPosition = new Position(e.Position.Target.Latitude, e.Position.Target.Longitude);
        }

        void OnMyLocationChange(object sender, GoogleMap.MyLocationChangeEventArgs e)
        {
            MarathonMap.UserPosition = new Position(e.Location.Latitude, e.Location.Longitude);
        }

        // The zoom at which the span's width fills the screen's, on tiles 256 dp wide that cover the world at zoom 0
        void MoveCamera(MapSpan span)
        {
            if (NativeMap == null)
            {
                return;
            }
            var metrics = Context.Resources.DisplayMetrics;
            // Example: a span 0.1 degrees wide on a 360 dp screen gives 360 / 0.1 × 360 / 256 ≈
            // 5062, so zoom ≈ log2(5062) ≈ 12.3; only the longitude extent is used.
            var zoom = Math.Log(360 / span.LongitudeDegrees * metrics.WidthPixels / metrics.Density / 256, 2);
            NativeMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(ToLatLng(span.Center), (float)zoom));
        }

        void DrawRoute()
        {
            if (NativeMap == null)
            {
                return;
            }
            // Removing the earlier overlays first keeps repeated events from stacking duplicates.
            Clear(route);
            var mapRoute = MarathonMap.Route;
            // With no route, the earlier overlays stay removed and nothing new is drawn.
            if (mapRoute == null)
            {
                return;
            }
            // Each coordinate list becomes its own polyline, and each route location becomes a
            // marker with its type's icon.
            foreach (var coordinates in mapRoute.Coordinates)
            {
                route.Add(AddPolyline(coordinates));
            }
            foreach (var location in mapRoute.Locations)
            {
                route.Add(AddMarker(location.Position, ValueUtils.GetLocationPinIcon(location.Type)));
            }
        }

        void DrawLocations()
        {
            if (NativeMap == null)
            {
                return;
            }
            Clear(locations);
            foreach (var location in MarathonMap.SelectedMapLocations)
            {
                // Items of any other type are skipped.
                switch (location)
                {
                    case MapPoint point:
                        locations.Add(AddMarker(point.Position, ValueUtils.GetLocationPinIcon(point.Type)));
                        break;
                    case MapPolygon polygon:
                        // Outline in the action bar colour, fill in the same colour at 30 percent
                        // of its alpha.
                        var options = new PolygonOptions()
                            .InvokeStrokeColor(Colours.ActionBarColour.ToAndroid())
                            .InvokeFillColor(Colours.ActionBarColour.MultiplyAlpha(0.3).ToAndroid());
                        foreach (var corner in polygon.Corners)
                        {
                            options.Add(ToLatLng(corner));
                        }
                        // The polygon's Remove is stored like a marker's, followed by markers for
                        // the places inside it.
                        locations.Add(NativeMap.AddPolygon(options).Remove);
                        foreach (var child in polygon.Children)
                        {
                            locations.Add(AddMarker(child.Position, ValueUtils.GetLocationPinIcon(child.Type)));
                        }
                        break;
                    case MapPolyline polyline:
                        locations.Add(AddPolyline(polyline.Points));
                        break;
                }
            }
        }

        void DrawPins()
        {
            if (NativeMap == null)
            {
                return;
            }
            Clear(pins);
            foreach (var pin in MarathonMap.CustomPins)
            {
                pins.Add(AddMarker(pin.Position, pin.IconSource));
            }
        }

        /// <summary>
        /// Runs each stored Remove, then empties the list so nothing is removed twice.
        /// </summary>
        static void Clear(List<Action> drawn)
        {
            foreach (var remove in drawn)
            {
                remove();
            }
            drawn.Clear();
        }

        Action AddPolyline(List<Position> points)
        {
            var options = new PolylineOptions().InvokeColor(Colours.ActionBarColour.ToAndroid()).InvokeWidth(LineWidth);
            foreach (var point in points)
            {
                options.Add(ToLatLng(point));
            }
            // Returns the overlay's Remove so it can be taken off later through Clear.
            return NativeMap.AddPolyline(options).Remove;
        }

        // The icon is the drawable of that name; a location type without one gets the map's default marker
        Action AddMarker(Position position, string icon)
        {
            // GetIdentifier gives 0 for a name with no drawable, so unknown names also fall back
            // to the default marker.
            var resource = string.IsNullOrEmpty(icon) ? 0 : Context.Resources.GetIdentifier(icon, "drawable", Context.PackageName);
            var options = new MarkerOptions()
                .SetPosition(ToLatLng(position))
                .SetIcon(resource == 0 ? BitmapDescriptorFactory.DefaultMarker() : BitmapDescriptorFactory.FromResource(resource));
            return NativeMap.AddMarker(options).Remove;
        }

        static LatLng ToLatLng(Position position)
        {
            return new LatLng(position.Latitude, position.Longitude);
        }
    }
}
