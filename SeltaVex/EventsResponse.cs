/*
 * Wraps a list of events that starts empty rather than null.
 */
using System.Collections.Generic;

namespace SeltaVex {
	public class EventsResponse
	{
		public List<Event> Events { get; set; }

		public EventsResponse ()
		{
			Events = new List<Event> ();
		}
	}
}
