/*
 * Starts the race server in-process when a test class takes it as a fixture, gives its bound
 * address, and posts or reads participant positions through its UpdateUser and GetUsersData
 * endpoints.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using Microsoft.AspNetCore.Builder;

namespace SeltaVex.Tests
{
	// The race server replacement, started in-process on a free loopback port.
	public sealed class ServerFixture : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system choose a free loopback port.
		/// </summary>
		readonly WebApplication server = RaceServer.RaceServerHost.Start ("http://127.0.0.1:0");
		/// <summary>
		/// One client serves every fixture.
		/// </summary>
		static readonly HttpClient client = new HttpClient ();

		public string Url => server.Urls.First ();

		public void PostPosition (int id, double latitude, double longitude)
		{
			// Invariant formatting writes 58.12 as "58.12" on any culture, as the JSON needs.
			var body = $"{{\"id\":{id},\"latitude\":{latitude.ToString (System.Globalization.CultureInfo.InvariantCulture)},\"longitude\":{longitude.ToString (System.Globalization.CultureInfo.InvariantCulture)}}}";
			// Blocks until the reply comes, and a non-success status throws.
			client.PostAsync (Url + "/UpdateUser", new StringContent (body, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode ();
		}

		public string Positions (string ids) => client.GetStringAsync (Url + "/GetUsersData?ids=" + ids).Result;

		public void Dispose ()
		{
			// The server is stopped before it is disposed.
			server.StopAsync ().Wait ();
			((IDisposable)server).Dispose ();
		}
	}
}
