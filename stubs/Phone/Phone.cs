// The phone: starts the app as its platform does, shows the screen and carries out the user's commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Xamarin.Forms;

namespace Phone
{
	// A command the phone can't carry out (no such line, no such command): said to the user, the app goes on.
	public class CommandException : Exception
	{
		public CommandException (string message) : base (message) { }
	}

	public class Phone
	{
		public readonly MainLoop Loop = new MainLoop ();
		public Screen Screen { get; private set; }
		public bool Closed { get; protected set; }

		public static Phone Start (string platform)
		{
			// The invariant culture is set on every start, so numbers format the same on any
			// machine, whereas a real device runs with its user's own culture.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Device.RuntimePlatform = platform;
			var phone = platform == "Android" ? new AndroidPhone () : new Phone ();
			Device.PlatformServices = phone.Loop;
			phone.Loop.UriOpened += uri => Notices.Add ("opened link " + uri);
			SynchronizationContext.SetSynchronizationContext (phone.Loop);
			phone.Launch ();
			phone.Settle ();
			return phone;
		}

		// The non-Android head: Forms initialised, its services registered, the app given the device's geolocator.
		protected virtual void Launch ()
		{
			Forms.Init ();
			DependencyService.Register<IosKeyboardHelper> ();
			DependencyService.Register<IosSocialMediaHelper> ();
			DependencyService.Register<IosNavigationHelper> ();
			DependencyService.Register<IosThemeHelper> ();
			Screen.TapHandler = IosAccurateButtonRenderer.Tap;
			SeltaVex.Sizes.CalculatedRaw.ScreenWidth = Screen.Width;
			SeltaVex.Sizes.CalculatedRaw.StatusBarHeight = 20;
			SeltaVex.Sizes.CalculatedRaw.ActionBarHeight = 44;
			new SeltaVex.App (new Geolocator ()).SendStart ();
		}

		protected void Settle ()
		{
			Loop.Settle (() => Alert.Open.Count > 0, TimeSpan.FromSeconds (30));
		}

		public virtual void Back ()
		{
			Application.Current.MainPage?.SendBackButtonPressed ();
		}

		public virtual void Menu ()
		{
			if (Application.Current.MainPage is MasterDetailPage page)
				page.IsPresented = !page.IsPresented;
		}

		protected virtual void Draw (Screen screen)
		{
			var page = Application.Current?.MainPage;
			if (page != null)
				screen.AddPage (page);
		}

		public string Render ()
		{
			var screen = new Screen ();
			Draw (screen);
			foreach (var alert in Alert.Open.ToList ())
			{
				screen.Add ($"alert: {alert.Title} / {alert.Message}");
				if (alert.Accept != null)
					screen.Add ("alert button " + alert.Accept, new Target { Tap = () => alert.Close (true) });
				screen.Add ("alert button " + alert.Cancel, new Target { Tap = () => alert.Close (false) });
			}
			foreach (var notice in Notices.List)
				screen.Add ("notice: " + notice);
			Notices.List.Clear ();
			Screen = screen;
			return screen.ToString ();
		}

		Target TargetAt (string number)
		{
			if (Screen == null || !int.TryParse (number, out var index) || index < 1 || index > Screen.Targets.Count || Screen.Targets [index - 1] == null)
				throw new CommandException ("nothing to act on at line " + number);
			return Screen.Targets [index - 1];
		}

		// Carries out one command of the user's and lets the app finish what it does in answer.
		public void Do (string command)
		{
			var words = command.Trim ().Split (new [] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			if (words.Length == 1 && (words [0] == "tap" || words [0] == "type" || words [0] == "done" || words [0] == "gps" || words [0] == "wait"))
				throw new CommandException (words [0] + " needs a number");
			switch (words [0])
			{
			case "tap":
				(TargetAt (words [1]).Tap ?? throw new CommandException ("line " + words [1] + " can't be tapped")) ();
				break;
			case "type":
				(TargetAt (words [1]).Type ?? throw new CommandException ("line " + words [1] + " takes no text")) (words.Length > 2 ? words [2] : string.Empty);
				break;
			case "done":
				(TargetAt (words [1]).Done ?? throw new CommandException ("line " + words [1] + " is not an entry")) ();
				break;
			case "menu":
				Menu ();
				break;
			case "back":
				Back ();
				break;
			case "gps":
				var parts = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length < 3 || !double.TryParse (parts [1], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
					|| !double.TryParse (parts [2], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
					throw new CommandException ("gps takes a latitude and a longitude");
				Geolocator.MoveTo (latitude, longitude);
				break;
			case "wait":
				if (!double.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
					throw new CommandException ("wait takes seconds");
				Loop.Run (TimeSpan.FromSeconds (seconds));
				break;
			case "quit":
				Closed = true;
				return;
			default:
				throw new CommandException ("unknown command " + words [0] + " (tap N, type N text, done N, menu, back, gps LAT LON, wait S, quit)");
			}
			Settle ();
		}
	}
}
