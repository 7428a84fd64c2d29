using Android.Content;
using System;

namespace SeltaVex.Droid.Model.Background
{
	public class AlarmReceiver : BroadcastReceiver
	{
		/// <summary>
		/// Android runs this on the main thread, so keep it short.
		/// </summary>
		public override void OnReceive(Context context, Intent intent)
		{
			// Ignores the intent, so every alarm delivered here behaves identically.
			Console.WriteLine("AlarmReceiver OnReceive");
		}
	}
}
