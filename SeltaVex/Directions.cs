/*
 * Defines a map location with a caption, a position and a list of services, plus a static switch
 * that holds the IDirections set for the chosen event. Init or SwitchTo must run before List or
 * UpdateLanguage is used, because both read Current, which starts out null.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex {
	public class DirectionsLocation
	{
		public string Description { get; set; }
		public Position Location { get; set; }
		public List<MapLocationType> Services { get; set; }

		public string ServicesSvgs {
			get {
				var ret = "";
				// A null Services list throws here, while an empty one gives an empty string.
				foreach (MapLocationType service in Services)
					 ret += ValueUtils.GetLocationPinIcon(service) + ";";
				// Strips the trailing separator, so two services give "iconA;iconB" rather than
				// "iconA;iconB;".
				if (ret.EndsWith(";"))
					ret = ret.Substring(0, ret.Length - 1);
				return ret;
			}
		}
	}

	public static class Directions
	{
		// Hold the correct directions in order to support multiple marathons.
		static IDirections Current;
		public static List<DirectionsLocation> List { get { return Current.List; } }

		/* Use this static method to initialize similarly as on iOS and Android. */
		public static void Init()
		{
			SwitchTo (Marathon.Current);
		}

		/// <summary>
		/// Each call creates a new directions object whose constructor fills its list; an unmatched
		/// type leaves Current as it was.
		/// </summary>
		public static void SwitchTo (MarathonType type)
		{
			switch (type) {
			case MarathonType.TartuCityMarathon:
				Current = new TartuCityMarathonDirections ();
			return;
			case MarathonType.SeltaVex:
				Current = new SeltaVexDirections ();
			return;
			case MarathonType.CalreLin:
				Current = new CalreLinDirections ();
			return;
			case MarathonType.TartuRattaralli:
				Current = new TartuRattaralliDirections ();
			return;
			case MarathonType.LannoBex:
				Current = new LannoBexDirections ();
			return;
			case MarathonType.TartuRulluisumaraton:
				Current = new TartuRulluisumaratonDirections ();
				return;
			default:
				return;
			}
		}

		/*
		 * Update point strings with current language.
		 */
		public static void UpdateLanguage()
		{
			// Rebuilds the current set in place, and throws if no set has been chosen yet.
			Current.Update ();
		}
	}
}
