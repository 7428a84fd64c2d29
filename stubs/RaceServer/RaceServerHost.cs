// A working replacement of the app's race-events and tracking servers, for running on this machine (a stand-in).
using System.Collections.Concurrent;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;

namespace RaceServer
{
	/// <summary>
	/// Serves both APIs the app calls on one loopback address: the race-events API under /api
	/// (login, events, distances, participants, results, all from the data file) and the tracking
	/// server (/UpdateUser, /GetUsersData, positions kept in memory).
	/// </summary>
	public static class RaceServerHost
	{
		public const string DefaultUrl = "http://127.0.0.1:5080";

		/// <summary>
		/// Builds and starts the server on <paramref name="url"/> (loopback only; port 0 picks a free port,
		/// read the bound address from <c>app.Urls</c>). Stop it with <c>StopAsync()</c> or <c>DisposeAsync()</c>.
		/// </summary>
		public static WebApplication Start(string url, string dataFile = null)
		{
			WebApplication app = Create(new[] { "--urls", url ?? DefaultUrl }, dataFile);
			app.StartAsync().GetAwaiter().GetResult();
			return app;
		}

		/// <summary>
		/// Builds the server from command-line arguments (<c>--urls URL</c>) without starting it.
		/// The data file is <paramref name="dataFile"/>, else data.json next to the program.
		/// </summary>
		public static WebApplication Create(string[] args, string dataFile = null)
		{
			WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions
			{
				Args = args ?? Array.Empty<string>(),
				ApplicationName = typeof(RaceServerHost).Assembly.GetName().Name,
				ContentRootPath = AppContext.BaseDirectory
			});
			builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);

			builder.WebHost.UseUrls(builder.Configuration["urls"] ?? DefaultUrl);

			RaceData data = RaceData.Load(dataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json"));

			WebApplication app = builder.Build();
			MapRaceEvents(app, data);
			MapTracking(app, new ConcurrentDictionary<int, TrackedPosition>());
			return app;
		}

		private static void MapRaceEvents(WebApplication app, RaceData data)
		{
			app.MapPost("/api/login", (LoginRequest request) =>
			{
				string username = request?.Username?.Trim();
				Person person = data.Persons.FirstOrDefault(p => !string.IsNullOrEmpty(p.Username)
					&& string.Equals(p.Username, username, StringComparison.OrdinalIgnoreCase));
				if (person == null)
					return Results.Ok(new { error = "Person not found" });
				if (person.Password != request.Password)
					return Results.Ok(new { error = "Password incorrect" });
				return Results.Ok(new { id = person.Id, firstName = person.FirstName, lastName = person.LastName, country = person.Country });
			});

			app.MapGet("/api/events", () =>
				Results.Ok(data.Events.OrderBy(e => e.Date).Select(e => new { id = e.Id, name = e.Name, date = e.Date, type = e.Type })));

			app.MapGet("/api/events/{id:int}", (int id) =>
			{
				RaceEvent ev = data.Events.FirstOrDefault(e => e.Id == id);
				if (ev == null)
					return Results.NotFound(new { error = "Event not found" });
				return Results.Ok(new
				{
					id = ev.Id, name = ev.Name, masterEventName = ev.MasterEventName, date = ev.Date, type = ev.Type,
					distances = ev.Distances.Select(d => new { id = d.Id, name = d.Name, startTime = d.StartTime })
				});
			});

			app.MapGet("/api/participants", (int? distanceId, int? personId) =>
			{
				IEnumerable<Entry> found;
				if (distanceId != null)
				{
					if (data.FindDistance(distanceId.Value).Distance == null)
						return Results.NotFound(new { error = "Distance not found" });
					found = data.Participants.Where(p => p.DistanceId == distanceId).OrderBy(p => p.Number);
				}
				else if (personId != null)
				{
					if (data.Persons.All(p => p.Id != personId))
						return Results.NotFound(new { error = "Person not found" });
					found = data.Participants.Where(p => p.PersonId == personId).OrderBy(p => data.FindDistance(p.DistanceId).Distance.StartTime);
				}
				else
					return Results.BadRequest(new { error = "distanceId or personId is required" });

				return Results.Ok(found.Select(p =>
				{
					Person person = data.Persons.First(x => x.Id == p.PersonId);
					return new { id = p.Id, personId = p.PersonId, distanceId = p.DistanceId, number = p.Number,
						name = $"{person.LastName}, {person.FirstName}", country = person.Country };
				}));
			});

			app.MapGet("/api/participants/{id:int}/result", (int id) =>
			{
				Entry entry = data.Participants.FirstOrDefault(p => p.Id == id);
				if (entry == null)
					return Results.NotFound(new { error = "Participant not found" });
				if (entry.Result == null) // the app's Codec.DecodeResult gives null for a reply with "error"
					return Results.Ok(new { error = "Result not found" });
				(RaceEvent ev, RaceDistance d) = data.FindDistance(entry.DistanceId);
				return Results.Ok(new
				{
					id = entry.Id, participantId = entry.Id, distanceName = $"{ev.Name} {d.Name}",
					place = entry.Result.Place, time = entry.Result.Time, ageGroup = entry.Result.AgeGroup,
					groupPlace = entry.Result.GroupPlace, date = d.StartTime
				});
			});
		}

		private static void MapTracking(WebApplication app, ConcurrentDictionary<int, TrackedPosition> positions)
		{
			app.MapPost("/UpdateUser", (TrackedPosition position) =>
			{
				positions[position.Id] = position;
				return Results.Ok(new { id = position.Id });
			});

			app.MapGet("/GetUsersData", ([FromQuery] string ids = null) =>
			{
				var data = new List<TrackedPosition>();
				foreach (string s in (ids ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
				{
					if (int.TryParse(s, out int id) && positions.TryGetValue(id, out TrackedPosition p) && !data.Contains(p))
						data.Add(p);
				}
				return Results.Ok(new { data });
			});
		}
	}

	public record LoginRequest(string Username, string Password);

	public record TrackedPosition(int Id, double Latitude, double Longitude);

	/// <summary>The contents of data.json.</summary>
	public class RaceData
	{
		public List<Person> Persons { get; set; } = new List<Person>();
		public List<RaceEvent> Events { get; set; } = new List<RaceEvent>();
		public List<Entry> Participants { get; set; } = new List<Entry>();

		public (RaceEvent Event, RaceDistance Distance) FindDistance(int distanceId)
		{
			foreach (RaceEvent e in Events)
				foreach (RaceDistance d in e.Distances)
					if (d.Id == distanceId)
						return (e, d);
			return (null, null);
		}

		public static RaceData Load(string file)
		{
			return JsonSerializer.Deserialize<RaceData>(File.ReadAllText(file), new JsonSerializerOptions(JsonSerializerDefaults.Web) { ReadCommentHandling = JsonCommentHandling.Skip });
		}
	}

	public class Person
	{
		public int Id { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Country { get; set; }
	}

	public class RaceEvent
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string MasterEventName { get; set; }
		public string Type { get; set; }
		public DateTime Date { get; set; }
		public List<RaceDistance> Distances { get; set; } = new List<RaceDistance>();
	}

	public class RaceDistance
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public DateTime StartTime { get; set; }
	}

	/// <summary>One person's entry in one distance (the API's "participant").</summary>
	public class Entry
	{
		public int Id { get; set; }
		public int PersonId { get; set; }
		public int DistanceId { get; set; }
		public int Number { get; set; }
		public EntryResult Result { get; set; }
	}

	public class EntryResult
	{
		public int Place { get; set; }
		public long Time { get; set; }
		public string AgeGroup { get; set; }
		public int GroupPlace { get; set; }
	}
}
