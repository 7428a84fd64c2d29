/*
 * Holds a public list of participants that starts empty.
 */
using System.Collections.Generic;

namespace SeltaVex {
	public class ParticipantsResponse
	{
		public List<Participant> Participants;

		public ParticipantsResponse ()
		{
			Participants = new List<Participant> ();
		}
	}
}
