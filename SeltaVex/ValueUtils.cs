/*
 * Maps app values to image resource names: a participant's track order to a numbered pin, a map
 * location type to its icon, and a nation code to a flag name. Each lookup is a plain switch with
 * no shared state. Unmatched input yields an empty string for the two icon lookups and "noflag"
 * for flags.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public static class ValueUtils
	{

		/// <summary>
		/// Only orders 1 to 5 have a pin; any other value, such as 0 or 6, returns an empty string.
		/// </summary>
		public static string GetParticipantColoredPin(int trackOrder)
		{
			string image = "";
			switch (trackOrder)
			{
				case 1: image = "ic_location_one"; break;
				case 2: image = "ic_location_two"; break;
				case 3: image = "ic_location_three"; break;
				case 4: image = "ic_location_four"; break;
				case 5: image = "ic_location_five"; break;
			}
			return image;
		}

		/// <summary>
		/// Not every name follows the map_icon_ prefix, so each resource name here must match its
		/// image file exactly, one case at a time.
		/// </summary>
		public static string GetLocationPinIcon(MapLocationType type)
		{
			string image = "";
			switch (type)
			{
				case MapLocationType.Parking: image = "map_icon_parking"; break;
				case MapLocationType.Info: image = "map_icon_info"; break;
				case MapLocationType.ChangingRoom: image = "map_icon_changing_room"; break;
				case MapLocationType.Luggage: image = "map_icon_luggage"; break;
				case MapLocationType.Greasing: image = "toko_icon_yellow"; break;
				case MapLocationType.Toilet: image = "map_icon_toilet"; break;
				case MapLocationType.Bus: image = "map_icon_bus"; break;
				case MapLocationType.Press: image = "map_icon_press"; break;
				case MapLocationType.Team: image = "map_icon_team"; break;
				case MapLocationType.Medical: image = "map_icon_medical"; break;
				case MapLocationType.Food: image = "map_icon_food"; break;
				case MapLocationType.Shops: image = "map_icon_shops"; break;
				case MapLocationType.SkiStorage: image = "map_icon_ski_storage"; break;
				case MapLocationType.Results: image = "map_icon_results"; break;
				case MapLocationType.ParkinglotPress: image = "ic_press_parking"; break;
				case MapLocationType.LostAndFound: image = "map_icon_lost_and_found"; break;
				case MapLocationType.Protocol: image = "map_icon_protocol"; break;
				case MapLocationType.Washing: image = "map_icon_washing"; break;
				case MapLocationType.Start: image = "map_icon_start"; break;
				case MapLocationType.Entrance: image = "map_icon_entrance"; break;
				case MapLocationType.StartNumbers: image = "map_icon_start_numbers_white"; break;
				case MapLocationType.Finish: image = "map_icon_finish"; break;
				case MapLocationType.Drink: image = "map_icon_drink"; break;
				case MapLocationType.Tourism: image = "map_icon_tourism"; break;
				case MapLocationType.Petrol: image = "map_icon_petrol"; break;
				case MapLocationType.Diplomas: image = "map_icon_diploma"; break;
				case MapLocationType.Awards: image = "map_icon_rewards"; break;
				case MapLocationType.CheckPoint: image = "map_icon_checkpoint"; break;
				case MapLocationType.WorldLoppet: image = "map_icon_wl"; break;
				case MapLocationType.FootPath: image = "map_icon_walk"; break;
				case MapLocationType.BicycleMechanic: image = "ic_bicycle_mechanic"; break;
				case MapLocationType.BicycleWash: image = "ic_bicycle_wash"; break;
				case MapLocationType.TrashStart: image = "ic_trash_start"; break;
				case MapLocationType.TrashEnd: image = "ic_trash_end"; break;
				case MapLocationType.SpectatingArea: image = "ic_spectating_area"; break;
				case MapLocationType.BikeStorage: image = "ic_bike_storage"; break;
				case MapLocationType.Subaru: image = "map_icon_subaru"; break;

				// Unknown shares the entrance icon, so it still gets a visible pin. Enum values
				// not listed fall through to default and get an empty name.
				case MapLocationType.Unknown: image = "map_icon_entrance"; break;
				default: image = ""; break;
			}
			return image;
		}

		/// <summary>
		/// Matching is exact and case-sensitive, so "EST" or " est" returns "noflag"; a null nation
		/// also reaches the default case.
		/// </summary>
		public static string GetFlag(string nation)
		{
			switch (nation)
			{
				// Each code in this group returns itself as the flag resource name; for example,
				// "fin" returns "fin".
				case "est":
				case "lat":
				case "rus":
				case "can":
				case "cze":
				case "nor":
				case "fin":
				case "swe":
				case "isr":
				case "ltu":
				case "pol":
				case "ger":
				case "sui":
				case "den":
				case "blr":
				case "gbr":
				case "ita":
				case "slo":
				case "usa":
				case "ukr":
				case "svk":
				case "hun":
				case "aus":
				case "fra":
				case "esp":
				case "ned":
				case "ken":
				case "mlt":
				case "alb":
				case "bot":
				case "aut":
				case "cro":
				case "geo":
					return nation;
				// This group and every unlisted code return the same "noflag" name.
				case "dom":
				case "chi":
				case "sin":
				case "ind":
				case "atg":
				case "bra":
				case "esa":
				case "isl":
				case "lie":
				case "jpn":
				case "bvt":
				case "bhu":
				case "dji":
				case "mar":
				case "ben":
				case "bel":
				case "reu":
				case "jor":
				case "lux":
				case "kaz":
					return "noflag";
				default: return "noflag";
			}
		}
	}
}
