/*
 * Holds the side menu's entries: six that open a page and two that open a social media app through
 * SocialMediaHelper. Update refills the shared observable list with all eight in a fixed order and
 * gives each one its title from Strings. The list stays empty until Update runs, and calling
 * Update again picks up the current Strings.
 */
using System.Collections.ObjectModel;

namespace SeltaVex
{
	public static class MasterPageItems
	{
		/// <summary>
		/// Starts empty; only Update fills it.
		/// </summary>
		public static readonly ObservableCollection<MasterPageItem> List = new ObservableCollection<MasterPageItem> ();

		/// <summary>
		/// MasterPageItem is a struct, so List receives copies that carry the titles set just
		/// before; later changes to these fields do not reach items already in the list.
		/// </summary>
		private static MasterPageItem map = new MasterPageItem{ 
			ImageSource = "ic_map_white",
			TargetType = typeof(MapPage)
		};
		private static MasterPageItem schedule = new MasterPageItem { 
			ImageSource = "ic_schedule_white",
			TargetType = typeof(SchedulePage)
		};
		private static MasterPageItem directions = new MasterPageItem { 
			ImageSource = "ic_directions_white",
			TargetType = typeof(DirectionsPage)
		};
		private static MasterPageItem participants = new MasterPageItem { 
			ImageSource = "ic_person_white",
			TargetType = typeof(ParticipantsPage)
		};
		private static MasterPageItem sponsors = new MasterPageItem { 
			ImageSource = "ic_sponsor_white",
			TargetType = typeof(SponsorsPage)
		};
		private static MasterPageItem events = new MasterPageItem { 
			ImageSource = "ic_event_white",
			TargetType = typeof(EventsPage)
		};
		private static MasterPageItem facebook = new MasterPageItem { 
			ImageSource = "ic_facebook_white",
			Action = () => {
				SocialMediaHelper.OpenMedia(ExternalAppType.Facebook);
			}
		};
		private static MasterPageItem instagram = new MasterPageItem { 
			ImageSource = "ic_instagram_white",
			Action = () => {
				SocialMediaHelper.OpenMedia(ExternalAppType.Instagram);
			}
		};

		public static void Update ()
		{
			// Clearing first keeps repeated calls from adding duplicate entries.
			List.Clear ();

			map.Title = Strings.MapTitle;
			schedule.Title = Strings.ScheduleTitle;
			directions.Title = Strings.DirectionsTitle;
			participants.Title = Strings.ParticipantsTitle;
			sponsors.Title = Strings.SponsorsTitle;
			events.Title = Strings.EventsTitle;
			facebook.Title = Strings.FacebookTitle;
			instagram.Title = Strings.InstagramTitle;

			List.Add (map);
			List.Add (schedule);
			List.Add (directions);
			List.Add (participants);
			List.Add (sponsors);
			List.Add (events);
			List.Add (facebook);
			List.Add (instagram);
		}
	}
}
