/*
 * Converts between server JSON and the app's model objects, and reads GPX track points from
 * embedded resources. Networking passes parsed response tokens to the public Parse and Decode
 * methods and sends EncodeParticipant output as a request body. The list methods walk a JSON array
 * and hand each element to a per-item decoder. Missing optional fields mostly fall back to 0 or
 * null. Decoding participants also writes to SettingsManager when one matches the stored person
 * id, so those calls have a side effect.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public static class Codec
	{
		/// <summary>
		/// A negative id marks an entry to discard, which is signalled by returning null.
		/// </summary>
		public static Participant ParsePosition(JObject position)
		{
			int id = (int)position["id"];
			double lat = (double)position["latitude"];
			double lon = (double)position["longitude"];

			if (id < 0)
				return null;
			return new Participant {ParticipantId = id, Latitude = lat, Longitude = lon};
		}

		/// <summary>
		/// Entries for which ParsePosition returns null are dropped, so ids 4, -1, 7 yield two
		/// participants.
		/// </summary>
		public static List<Participant> ParsePositions(JObject json)
		{
			JArray positions = (JArray)json["data"];
		    List<Participant> ret = new List<Participant>();

		    foreach (var position in positions)
		    {
		        var participant = ParsePosition((JObject)position);
		        if (participant != null)
					ret.Add(participant);
		    }

			return ret;
		}

		public static JObject EncodeParticipant(Participant participant)
		{
			return new JObject
			{
				["id"] = participant.ParticipantId,
				["latitude"] = participant.Latitude,
				["longitude"] = participant.Longitude
			};
		}

		/// <summary>
		/// Id is nullable, so a reply without an id, such as an error reply, leaves Id null instead
		/// of failing.
		/// </summary>
		public static LoginResponse DecodeLoginResponse(JToken json)
		{
			return new LoginResponse
			{
				Id = (int?)json["id"],
				FirstName = (string)json["firstName"],
				LastName = (string)json["lastName"],
				Country = (string)json["country"],
				Error = (string)json["error"]
			};
		}

		public static List<Event> DecodeEvents(JToken json)
		{
			var evs = new List<Event>();
			var events = json as JArray;
			foreach (JObject jev in events)
			{
				evs.Add(DecodeEvent(jev));
			}
			return evs;
		}

		private static Event DecodeEvent(JObject json)
		{
			var decodedEvent = new Event();
			decodedEvent.Id = (int)json["id"];
			decodedEvent.Name = (string)json["name"];
			decodedEvent.Date = (DateTime)json["date"];
			// The match is exact and case-sensitive; any other value, or a missing type, maps to
			// EventType.Unknown.
			switch ((string)json["type"])
			{
				case "RELAYRACE":
					decodedEvent.Type = EventType.RelayRace;
					break;
				case "TOURNAMENT":
					decodedEvent.Type = EventType.Tournament;
					break;
				default:
					decodedEvent.Type = EventType.Unknown;
					break;
			}
			return decodedEvent;
		}

		public static DistancesResponse DecodeDistances(JToken json)
		{
			var ds = new DistancesResponse();
			ds.Name = (string)json["name"];
			ds.MasterEventName = (string)json["masterEventName"];
			switch ((string)json["type"])
			{
				case "RELAYRACE":
					ds.EventType = EventType.RelayRace;
					break;
				case "TOURNAMENT":
					ds.EventType = EventType.Tournament;
					break;
				default:
					ds.EventType = EventType.Unknown;
					break;

			}
			var distances = json["distances"] as JArray;
			foreach (JObject jd in distances)
			{
				ds.Distances.Add(DecodeDistance(jd));
			}
			return ds;
		}

		private static Distance DecodeDistance(JObject json)
		{
			var decodedDistance = new Distance();
			decodedDistance.Id = (int?)json["id"] ?? 0;
			decodedDistance.Name = (string)json["name"];
			decodedDistance.StartTime = (DateTime)json["startTime"];
			return decodedDistance;
		}

		/// <summary>
		/// Each participant gets the given distance name. When the name contains "km", it is split
		/// on spaces and the last token that parses as an integer replaces it, so "Marathon 42 km"
		/// becomes "42". A name without "km", including the empty string, is kept unchanged.
		/// </summary>
		public static List<Participant> DecodeParticipants(JToken json, string DistanceName)
		{
			var ps = new List<Participant>();
			var participants = json as JArray;
			foreach (JObject jp in participants)
			{
				var p = DecodeParticipant(jp);
				p.Distance = DistanceName;

				if (p.Distance.Contains("km"))
				{
					foreach (var item in p.Distance.Split(' '))
					{
						if (Int32.TryParse(item, out int value))
							p.Distance = item;
					}
				}

				ps.Add(p);
			}
			return ps;
		}

		/// <summary>
		/// The name field holds "Last, First": the part after the comma becomes FirstName and the
		/// part before it LastName, both trimmed; missing numeric fields become 0.
		/// </summary>
		private static Participant DecodeParticipant(JObject json)
		{
			var decodedParticipant = new Participant
			{
				ParticipantId = (int?) json["id"] ?? 0,
				PersonId = (int?) json["personId"] ?? 0,
				Number = (int?) json["number"] ?? 0,
				FirstName = ((string) json["name"])?.Split(',')[1].Trim(),
				LastName = ((string) json["name"])?.Split(',')[0].Trim(),
				Country = (string) json["country"]
			};

			// When this participant's person id equals the stored one, its participant id and
			// start number are saved in SettingsManager; any exception there is ignored so
			// decoding continues.
			try
			{
				if (decodedParticipant.PersonId == SettingsManager.PersonId)
				{
					SettingsManager.ParticipantId = decodedParticipant.ParticipantId;
					SettingsManager.ContestantNumber = decodedParticipant.Number;
				}
			}
			catch (Exception)
			{
			}

			return decodedParticipant;
		}

		/// <summary>
		/// A response carrying an "error" field yields null, which callers skip; otherwise missing
		/// numbers become 0 and a missing date becomes default(DateTime).
		/// </summary>
		public static Result DecodeResult(JToken json)
		{
			if (((string)json["error"]) != null) return null;
			return new Result
			{
				Id = (int?)json["id"] ?? 0,
				DistanceName = (string)json["distanceName"],
				Place = (int?)json["place"] ?? 0,
				Time = (long?)json["time"] ?? 0,
				AgeGroup = (string)json["ageGroup"],
				GroupPlace = (int?)json["groupPlace"] ?? 0,
				Date = (DateTime?)json["date"] ?? new DateTime(),
			};
		}

		public static List<Position> DecodeGpxFile(string fileName)
		{
			var list = new List<Position>();
			var assembly = typeof(Codec).GetTypeInfo().Assembly;
			var gpx = XElement.Load(assembly.GetManifestResourceStream("SeltaVex.GpsFiles." + fileName));
			foreach (XNode node in gpx.Nodes())
			{
				// Elements are recognised by the start of their serialized text: "<trk" for the
				// track, then "<trkseg" for its segments, whose children are taken as points.
				if (node.ToString().StartsWith("<trk") && node is XElement)
				{
					foreach (XElement el in (node as XElement).Elements())
					{
						if (el.ToString().StartsWith("<trkseg") && el != null)
						{
							foreach (XElement trkpt in el.Elements())
							{
								// double.MinValue marks a coordinate not yet read; the check below
								// keeps only points where both lat and lon were found.
								double lat = double.MinValue;
								double lon = double.MinValue;
								foreach (var attr in trkpt.Attributes())
								{
									if (attr.Name == "lat")
									{
										// Invariant culture makes "52.5" parse the same on devices
										// whose locale uses a decimal comma.
										lat = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
									}
									else if (attr.Name == "lon")
									{
										lon = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
									}
								}
								if (Math.Abs(lat - double.MinValue) > double.Epsilon && Math.Abs(lon - double.MinValue) > double.Epsilon)
								{
									list.Add(new Position(lat, lon));
								}
							}
						}
					}
				}
			}
			return list;
		}
	}
}
