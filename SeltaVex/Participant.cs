/*
 * Models one participant, with number, names, country, distance, coordinates, track order and a
 * results list. FormattedName and FormattedNumber derive display text. Tracked is computed on
 * every read by scanning MapPage's shared tracked list for the same ParticipantId.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SeltaVex {
	public class Participant
	{
		public readonly List<Result> Results;

		/// <summary>
		/// This is a public delegate field rather than an event, so any holder can assign it or
		/// invoke it.
		/// </summary>
		public EventHandler PositionChanged;

		public int ParticipantId { get; set; }

		public int PersonId { get; set; }

		public int Number { get; set; }

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Country { get; set; }

		public string Distance { get; set; }

		public double Latitude { get; set; }

		public double Longitude { get; set; }

		public int TrackOrder { get; set; }

		public string FormattedName {
			get {
				// Upper-cases both names and joins them with a space. For example, "ann" and "lee"
				// give "ANN LEE".
				return String.Format ("{0} {1}", FirstName.ToUpper (), LastName.ToUpper ());
			}
		}

		public string FormattedNumber {
			get {
				return ParticipantNumberUtil.GetParticipantNumber (Number);
			}
		}

		public bool Tracked {
			get {
				// Matches by ParticipantId only, so a separate Participant object with the same id
				// counts as tracked.
				foreach (var participant in MapPage.TrackedParticipants) {
					if (participant.ParticipantId == ParticipantId) {
						return true;
					}
				}
				return false;
			}
		}

		public Participant ()
		{
			Results = new List<Result> ();
		}

		public override string ToString ()
		{
			return string.Format ("[Participant: {0} {1} - {2}]", FirstName, LastName, Country);
		}
	}
}
