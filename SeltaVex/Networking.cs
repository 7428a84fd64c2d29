/*
 * Performs the app's HTTP calls against two services whose base URLs come from environment
 * variables with built-in fallbacks. One service handles login, events, distances, participants
 * and results, and the other reads and posts tracked positions. Each call builds its URL from
 * constants, reads the body only on status 200, and passes the parsed JSON to Codec. Network
 * errors, timeouts and malformed JSON are swallowed, so callers get an empty or default result,
 * while other exceptions propagate. Location posts use their own client and a static flag that
 * lets one post run at a time.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace SeltaVex
{
	public static class Networking
	{
		private static readonly string TmBase = Environment.GetEnvironmentVariable("SELTAVEX_API_URL") ?? "https://www.race-events.example/api/";
		private const string LoginEndpoint = "login";
		private const string EventsEndpoint = "events";
		private const string ParticipantsEndpoint = "participants";
		private const string ResultsEndpoint = "result";
		private const string DistanceParameter = "?distanceId=";
		private const string PersonParameter = "?personId=";

		private static readonly string Base = Environment.GetEnvironmentVariable("SELTAVEX_TRACKING_URL") ?? "https://tracking.example";
		private const string UsersDataEndpoint = "/GetUsersData";
		private const string UpdateUserEndpoint = "/UpdateUser";
		private const string UserPersistentDataEndpoint = "/GetUserPersistentData";
		private const string UpdateUserPersistentEndpoint = "/UpdateUserPersistent";
		private const string CleanPersistentSessionEndpoint = "/CleanPersistentSession";


		private const string ApplicationJson = "application/json";
		/// <summary>
		/// Serves every request except location posts, waiting up to 10 seconds.
		/// </summary>
		private static readonly HttpClient defaultClient;
		private static readonly HttpClient postLocationClient;
		/// <summary>
		/// True while a location post is in flight; PostUserLocation returns early during that
		/// time.
		/// </summary>
		private static bool postingLocation;
		/// <summary>
		/// Latest contestant passed to PostUserLocation, stored even when that call is skipped.
		/// </summary>
		private static Participant updatedContestant;

		static Networking()
		{
			defaultClient = new HttpClient();
			defaultClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(ApplicationJson));
			defaultClient.Timeout = TimeSpan.FromSeconds(10);

			postLocationClient = new HttpClient();
			postLocationClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(ApplicationJson));
			postLocationClient.Timeout = TimeSpan.FromSeconds(3);
		}

		/// <summary>
		/// Requests all ids in one call, e.g. ids 3, 8, 12 give "?ids=3,8,12"; a non-200 reply or a
		/// swallowed error returns an empty list.
		/// </summary>
		public static async Task<List<Participant>> GetLocationsByIds(List<int> ids)
		{
			var participantPositions = new List<Participant>();

			// Without this return, an empty list would send a request with the "=" of "?ids="
			// trimmed off.
			if (ids.Count == 0)
				return participantPositions;

			string url = $"{Base}{UsersDataEndpoint}?ids=";

			foreach (int i in ids)
				url += i + ",";

			// Removes the comma appended after the last id.
			url = url.Substring(0, url.Length - 1);

			try
			{
				using (HttpResponseMessage response = await defaultClient.GetAsync(url))
				{
					using (HttpContent content = response.Content)
					{
						string result = await content?.ReadAsStringAsync();

						if ((int)response.StatusCode == 200 && result != null)
						{
							JObject json = JObject.Parse(result);
							participantPositions = Codec.ParsePositions(json);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is HttpRequestException || ex is TaskCanceledException || ex is JsonReaderException)
					; // Do not do anything. We will try again later (the location will be cached anyway)
				else
					throw;
			}

			return participantPositions;
		}

		/// <summary>
		/// Skips participants with id 0 and coordinates outside ±90 latitude or ±180 longitude; the
		/// response body is not read.
		/// </summary>
		public static async Task PostUserLocation(Participant contestant)
		{
			if (contestant.ParticipantId == 0)
				return;

			// Stored before the busy check so the newest position is remembered even when this
			// call returns without posting.
			updatedContestant = contestant;

			if (postingLocation) // We've exceeded the number of allowed concurrent connections (2), so just save it for later
				return;

			postingLocation = true;

			if (contestant.Latitude < -90
				|| contestant.Latitude > 90
				|| contestant.Longitude < -180
				|| contestant.Longitude > 180)
			{
				// The flag was already set, so it must be cleared here or every later call would
				// return early.
				postingLocation = false;
				return;
			}

			string uri = Base + UpdateUserEndpoint;

			var content = new StringContent(Codec.EncodeParticipant(contestant).ToString(), Encoding.UTF8, ApplicationJson);

			try
			{
				using (HttpResponseMessage response = await postLocationClient.PostAsync(uri, content))
				{
					using (response.Content)
						;
				}
			}
			catch (Exception e)
			{
				if (e is HttpRequestException)
					; // Do not do anything. We will try again later (the location will be cached anyway)
				else if (e is TaskCanceledException)
					await PostUserLocation(updatedContestant);
				else if (e is JsonReaderException)
					; // No json at all
				else
					throw;
			}

			postingLocation = false;
		}

		/// <summary>
		/// Returns a new LoginResponse with nothing decoded when the request fails, times out or
		/// gets a status other than 200.
		/// </summary>
		public static async Task<LoginResponse> PostLogin(string username, string password)
		{
			string uri = TmBase + LoginEndpoint;
			LoginResponse response = new LoginResponse();

			JToken postData = new JObject
			{
				["username"] = username,
				["password"] = password
			};
			var content = new StringContent(postData.ToString(), Encoding.UTF8, ApplicationJson);

			try
			{
				using (HttpResponseMessage responseMessage = await defaultClient.PostAsync(uri, content))
				{
					using (HttpContent responseContent = responseMessage.Content)
					{
						string result = await responseContent?.ReadAsStringAsync();

						if ((int)responseMessage.StatusCode == 200 && result != null)
						{
							JToken json = JToken.Parse(result);
							response = Codec.DecodeLoginResponse(json);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is HttpRequestException || ex is TaskCanceledException || ex is JsonReaderException)
					; // Do not do anything, an empty response is returned
				else
					throw;
			}

			return response;
		}

		/// <summary>
		/// On a handled failure or non-200 reply, Events is never assigned.
		/// </summary>
		public static async Task<EventsResponse> GetEvents()
		{
			string uri = TmBase + EventsEndpoint;
			EventsResponse response = new EventsResponse();

			try
			{
				using (HttpResponseMessage responseMessage = await defaultClient.GetAsync(uri))
				{
					using (HttpContent responseContent = responseMessage.Content)
					{
						string result = await responseContent?.ReadAsStringAsync();

						if ((int)responseMessage.StatusCode == 200 && result != null)
						{
							JToken json = JToken.Parse(result);
							response.Events = Codec.DecodeEvents(json);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is HttpRequestException || ex is TaskCanceledException || ex is JsonReaderException)
					; // Do not do anything, an empty response is returned
				else
					throw;
			}

			return response;
		}

		public static async Task<DistancesResponse> GetDistances(Event ev)
		{
			// Distances of one event come from "events/{id}", e.g. event 15 gives "events/15".
			string uri = TmBase + EventsEndpoint + "/" + ev.Id;
			DistancesResponse response = new DistancesResponse();

			try
			{
				using (HttpResponseMessage responseMessage = await defaultClient.GetAsync(uri))
				{
					using (HttpContent responseContent = responseMessage.Content)
					{
						string result = await responseContent?.ReadAsStringAsync();

						if ((int)responseMessage.StatusCode == 200 && result != null)
						{
							JToken json = JToken.Parse(result);
							response = Codec.DecodeDistances(json);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is HttpRequestException || ex is TaskCanceledException || ex is JsonReaderException)
					; // Do not do anything, an empty response is returned
				else
					throw;
			}

			return response;
		}

		public static async Task<ParticipantsResponse> GetParticipants(Distance distance)
		{
			// The distance name is passed on so Codec can shorten names containing "km" to their
			// kilometre number.
			string uri = TmBase + ParticipantsEndpoint + DistanceParameter + distance.Id;
			ParticipantsResponse response = new ParticipantsResponse();

			try
			{
				using (HttpResponseMessage responseMessage = await defaultClient.GetAsync(uri))
				{
					using (HttpContent responseContent = responseMessage.Content)
					{
						string result = await responseContent?.ReadAsStringAsync();

						if ((int)responseMessage.StatusCode == 200 && result != null)
						{
							JToken json = JToken.Parse(result);
							response.Participants = Codec.DecodeParticipants(json, distance.Name);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is HttpRequestException || ex is TaskCanceledException || ex is JsonReaderException)
					; // Do not do anything, an empty response is returned
				else
					throw;
			}

			return response;
		}

		/// <summary>
		/// Fetches every participant entry for the person, then one result per entry from
		/// "participants/{id}/result", adding each decoded result that is not null.
		/// </summary>
		public static async Task<bool> GetParticipantResults(Participant participant)
		{
			string uri = TmBase + ParticipantsEndpoint + PersonParameter + participant.PersonId;

			try
			{
				using (HttpResponseMessage participantsResponse = await defaultClient.GetAsync(uri))
				{
					using (HttpContent participantsContent = participantsResponse.Content)
					{
						string participantsJson = await participantsContent?.ReadAsStringAsync();

						if ((int)participantsResponse.StatusCode == 200 && participantsJson != null)
						{
							JToken foundParticipants = JToken.Parse(participantsJson);

							// Results are cleared only after the first request returns 200, so a
							// failed lookup keeps the previous list.
							participant.Results.Clear();

							// An empty distance name leaves Distance empty; decoding still updates
							// SettingsManager for the matching person.
							List<Participant> foundParts = Codec.DecodeParticipants(foundParticipants, string.Empty);
							foreach (Participant p in foundParts)
							{
								uri = TmBase + ParticipantsEndpoint + "/" + p.ParticipantId + "/" + ResultsEndpoint;
								using (HttpResponseMessage resultResponse = await defaultClient.GetAsync(uri))
								{
									using (HttpContent resultContent = resultResponse.Content)
									{
										string resultsJson = await resultContent?.ReadAsStringAsync();

										if ((int)resultResponse.StatusCode == 200 && resultsJson != null)
										{
											JToken foundResults = JToken.Parse(resultsJson);

											Result decodedResult = Codec.DecodeResult(foundResults);
											if (decodedResult != null)
												participant.Results.Add(decodedResult);
										}
									}
								}
							}
						}
					}
				}
				// True means no handled exception occurred, even if a non-200 status meant no
				// results were added. False means a request failed or timed out partway, leaving
				// results added before the failure in place.
				return true;
			}
			catch (Exception ex)
			{
				if (ex is HttpRequestException || ex is TaskCanceledException || ex is JsonReaderException)
					; // Do not do anything, failure is reported to the caller
				else
					throw;
			}
			return false;
		}
	}
}
