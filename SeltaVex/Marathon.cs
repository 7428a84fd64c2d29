/*
 * Holds the event type used across the app, chosen on first access by comparing the local date
 * with two fixed cutoffs. SwitchTo replaces it and passes the new type to each per-event provider.
 */
using System;

namespace SeltaVex
{
	public static class Marathon
	{
		public static MarathonType Current { get; private set; }

		static Marathon()
		{
			DateTime now = DateTime.Now;

			if (now >= new DateTime(2019, 9, 16))
			{
				Current = MarathonType.SeltaVex;
			}
			else if (now >= new DateTime(2019, 5, 13))
			{
				Current = MarathonType.LannoBex;
			}
			else
			{
				Current = MarathonType.CalreLin;
			}
		}

		public static void SwitchTo(MarathonType type)
		{
			Current = type;

			Directions.SwitchTo(type);
			Images.SwitchTo(type);
			MapLocations.SwitchTo(type);
			MapRoutes.SwitchTo(type);
			Schedule.SwitchTo(type);
			Sponsors.SwitchTo(type);
			MapSymbols.Update();
		}
	}
}
