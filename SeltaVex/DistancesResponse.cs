/*
 * Carries an event's name, master event name, type and distances. Distances starts as an empty
 * list, not null.
 */
using System.Collections.Generic;

namespace SeltaVex {
	public class DistancesResponse
	{
		public string Name { get; set; }

		public string MasterEventName { get; set; }

		public EventType EventType { get; set; }

		public List<Distance> Distances { get; set; } 
	
		public DistancesResponse ()
		{
			Distances = new List<Distance> ();
		}
	}
}
