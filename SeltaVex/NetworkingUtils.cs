/*
 * Loads every participant for the current marathon. It fetches the events, keeps the upcoming
 * ones, picks those with the marathon's fixed event ids, fetches each event's distances, and then
 * fetches each distance's participants, one request at a time. The results replace
 * Participants.List, and listeners are told through Participants.InvokeChanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SeltaVex
{
	public static class NetworkingUtils
	{
		private static List<Participant> tempParticipantsList = new List<Participant> ();

		public static async Task<bool> GetAllParticipants (ContentPage page = null)
		{
			// Both lists are cleared before the first await, so Participants.List stays empty
			// while the requests run, and stays empty if any of them throws.
			tempParticipantsList.Clear ();
			Participants.List.Clear ();

			var now = DateTime.Now;

			var eventsResponse = await DoEventsRequest (page);

			// Events dated before the start of this call are dropped, and the rest are sorted by
			// date, earliest first.
			eventsResponse.Events.RemoveAll ((Event e) => e.Date < now);

			eventsResponse.Events.Sort ((Event e1, Event e2) => {
				return e1.Date.CompareTo (e2.Date);
			});

			var events = new List<Event> ();

			// A marathon type with no case leaves events empty, so no further requests are made
			// and the list ends empty.
			switch (Marathon.Current) {
			case MarathonType.SeltaVex:
				events = eventsResponse.Events.FindAll ((Event ev) => ev.Id == 1485 || ev.Id == 1486 || ev.Id == 1487);
				break;
			case MarathonType.CalreLin:
				events = eventsResponse.Events.FindAll ((Event ev) => ev.Id == 1474);
				break;
			case MarathonType.LannoBex:
				events = eventsResponse.Events.FindAll ((Event ev) => ev.Id == 1481 || ev.Id == 1488);
				break;
			}

			var distances = new List<Distance> ();

			foreach (var e in events) {
				var distancesResponse = await DoDistancesRequest (page, e);

				// Every distance of a relay event gets the same fixed name.
				if (e.Type == EventType.RelayRace) {
					foreach (var distance in distancesResponse.Distances) {
						distance.Name = "Rel";
					}
				}

				distances.AddRange (distancesResponse.Distances);
			}

			foreach (var d in distances) {
				var participantsResponse = await DoParticipantsRequest (page, d);

				tempParticipantsList.AddRange (participantsResponse.Participants);
			}

			Participants.List.AddRange (tempParticipantsList);
			Participants.InvokeChanged ();

			// Every path that completes returns true; there is no false result.
			return true;
		}

		private static async Task<EventsResponse> DoEventsRequest (ContentPage page)
		{
			return await Networking.GetEvents ();
		}

		private static async Task<DistancesResponse> DoDistancesRequest (ContentPage page, Event e)
		{
			return await Networking.GetDistances (e);
		}

		private static async Task<ParticipantsResponse> DoParticipantsRequest (ContentPage page, Distance distance)
		{
			return await Networking.GetParticipants (distance);
		}
	}
}
