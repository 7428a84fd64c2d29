// The phone's main (UI) thread: one loop with a single-threaded SynchronizationContext. Posted work, Device timers,
// main-thread calls and async continuations all run here, one at a time, as on a phone's UI thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xamarin.Forms;

namespace Phone
{
	public class MainLoop : SynchronizationContext, IPlatformServices
	{
		class Timer
		{
			public DateTime Due;
			public TimeSpan Interval;
			public Func<bool> Callback;
		}

		readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action> ();
		readonly AutoResetEvent signal = new AutoResetEvent (false);
		readonly List<Timer> timers = new List<Timer> ();
		int operations;

		public event Action<Uri> UriOpened;

		public override void Post (SendOrPostCallback d, object state)
		{
			queue.Enqueue (() => d (state));
			signal.Set ();
		}

		public override void Send (SendOrPostCallback d, object state) => d (state);
		public override SynchronizationContext CreateCopy () => this;
		public override void OperationStarted () => Interlocked.Increment (ref operations);
		public override void OperationCompleted () => Interlocked.Decrement (ref operations);

		public void BeginInvokeOnMainThread (Action action)
		{
			queue.Enqueue (action);
			signal.Set ();
		}

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			timers.Add (new Timer { Due = DateTime.UtcNow + interval, Interval = interval, Callback = callback });
		}

		public void OpenUriAction (Uri uri) => UriOpened?.Invoke (uri);

		// Runs what is due now: queued work first, then the timers whose time has come.
		void RunDue ()
		{
			while (queue.TryDequeue (out var action))
				action ();
			foreach (var timer in timers.Where (t => t.Due <= DateTime.UtcNow).ToList ())
			{
				if (timer.Callback ())
					timer.Due = DateTime.UtcNow + timer.Interval;
				else
					timers.Remove (timer);
			}
		}

		void WaitForWork (DateTime until)
		{
			var next = timers.Count == 0 ? until : timers.Min (t => t.Due);
			if (next > until)
				next = until;
			var delay = next - DateTime.UtcNow;
			if (delay > TimeSpan.Zero)
				signal.WaitOne (delay);
		}

		public void Run (TimeSpan duration)
		{
			var until = DateTime.UtcNow + duration;
			SetSynchronizationContext (this);
			do
			{
				RunDue ();
				WaitForWork (until);
			} while (DateTime.UtcNow < until);
			RunDue ();
		}

		// Runs until the app has nothing left to do for the moment: no queued work, no timer due within half a second,
		// no async operation still going unless it waits for the user (blocked); at most the given time.
		public void Settle (Func<bool> blocked, TimeSpan max)
		{
			var until = DateTime.UtcNow + max;
			SetSynchronizationContext (this);
			while (DateTime.UtcNow < until)
			{
				RunDue ();
				var soon = DateTime.UtcNow + TimeSpan.FromMilliseconds (500);
				var busy = !queue.IsEmpty || timers.Any (t => t.Due <= soon) || (Volatile.Read (ref operations) > 0 && !blocked ());
				if (!busy)
					return;
				WaitForWork (DateTime.UtcNow + TimeSpan.FromMilliseconds (50));
			}
		}
	}
}
