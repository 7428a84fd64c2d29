// The phone's screen as text: one numbered line per visible element, and what a tap, type or done on it does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Phone
{
	// Things the phone shows outside the app's views (opened links, other apps, notifications), since the last screen.
	public static class Notices
	{
		public static readonly List<string> List = new List<string> ();
		public static void Add (string notice) => List.Add (notice);
	}

	public class Target
	{
		public Action Tap;
		public Action<string> Type;
		public Action Done;
	}

	public class Screen
	{
		/// <summary>
		/// Pages are laid out at this one fixed size whatever the platform, whereas a real device
		/// lays them out at its own screen size.
		/// </summary>
		public const double Width = 360, Height = 640;

		public readonly List<string> Lines = new List<string> ();
		public readonly List<Target> Targets = new List<Target> ();

		// How a tap on a button reaches the app: through the platform's renderer where one is registered.
		public static Func<Button, Action> TapHandler = button => button.SendClicked;

		public void Add (string text, Target target = null)
		{
			Lines.Add (text);
			Targets.Add (target);
		}

		public override string ToString ()
		{
			var builder = new StringBuilder ();
			for (int i = 0; i < Lines.Count; i++)
				builder.Append (i + 1).Append (' ').AppendLine (Lines [i]);
			return builder.ToString ();
		}

		static string Quote (string text, FontAttributes attributes = FontAttributes.None)
		{
			text = (text ?? string.Empty).Replace ("\n", " ");
			return attributes.HasFlag (FontAttributes.Bold) ? "**" + text + "**" : "\"" + text + "\"";
		}

		public void AddPage (Page page)
		{
			// Twice: a layout that reads its children's sizes sees them placed on the second pass, as after an invalidation.
			page.Layout (new Rectangle (0, 0, Width, Height));
			page.Layout (new Rectangle (0, 0, Width, Height));
			AddPageContent (page, true);
		}

		void AddPageContent (Page page, bool withTitle)
		{
			switch (page)
			{
			case MasterDetailPage masterDetail:
				if (masterDetail.IsPresented)
				{
					Add ("[drawer]");
					AddPageContent (masterDetail.Master, false);
					Add ("[/drawer]");
				}
				AddPageContent (masterDetail.Detail, true);
				break;
			case NavigationPage navigation:
				var current = navigation.CurrentPage;
				Add ($"title: {current.Title} (bar {navigation.BarBackgroundColor})");
				if (navigation.NavigationStack.Count > 1)
					Add ("< back", new Target { Tap = () => navigation.PopAsync () });
				foreach (var item in current.ToolbarItems)
					Add ("toolbar: " + (item.Text ?? item.Icon?.File), new Target { Tap = item.Activate });
				AddPageContent (current, false);
				break;
			case ContentPage content:
				if (withTitle && !string.IsNullOrEmpty (content.Title))
					Add ("title: " + content.Title);
				if (content.Content != null)
					AddView (content.Content, 0);
				break;
			}
		}

		static bool Shown (VisualElement view, double top)
		{
			if (!view.IsVisible || view.Opacity == 0)
				return false;
			if (view.Width >= 0 && (view.Width == 0 || view.Height == 0))
				return false;
			// Above the top of the screen (slid away): not seen.
			return top + view.Height > 0 || view.Height < 0;
		}

		void AddView (View view, double parentTop)
		{
			var top = parentTop + view.Y + view.TranslationY;
			if (!Shown (view, top))
				return;
			var line = Describe (view);
			if (line != null)
				Add (line.Item1, line.Item2);
			switch (view)
			{
			case ListView list:
				for (int i = 0; i < list.Cells.Count; i++)
				{
					var index = i;
					var row = new List<string> ();
					if (list.Cells [i] is ViewCell cell && cell.View != null)
						Collect (cell.View, row);
					Add ("row: " + string.Join (" | ", row), new Target { Tap = () => list.TapRow (index) });
				}
				break;
			case Layout<View> layout:
				foreach (var child in layout.Children.ToList ())
					AddView (child, top);
				break;
			case ScrollView scroll when scroll.Content != null:
				AddView (scroll.Content, top);
				break;
			}
		}

		// A list row is one line: the texts and images of the cell's views.
		static void Collect (View view, List<string> parts)
		{
			if (!view.IsVisible || view.Opacity == 0 || (view.Width >= 0 && (view.Width == 0 || view.Height == 0)))
				return;
			var line = Describe (view);
			if (line != null && !(view is Button))
				parts.Add (line.Item1);
			if (view is Layout<View> layout)
				foreach (var child in layout.Children)
					Collect (child, parts);
		}

		// A button without text is known by what is drawn with it: the first text, else the first image, at its height.
		static string Beside (Button button)
		{
			if (!string.IsNullOrEmpty (button.Text) || !(button.Parent is Layout<View> parent))
				return string.Empty;
			var siblings = parent.Children.Where (v => v != button && v.IsVisible && v.Opacity > 0 && v.Width != 0 && v.Height != 0
				&& (button.Height < 0 || Math.Min (v.Bounds.Bottom, button.Bounds.Bottom) > Math.Max (v.Y, button.Y))).ToList ();
			var text = siblings.OfType<Label> ().Select (l => l.FormattedText?.ToString () ?? l.Text).FirstOrDefault (t => !string.IsNullOrEmpty (t));
			var image = siblings.OfType<SeltaVex.SvgImage> ().Select (i => i.SvgSource).FirstOrDefault (t => !string.IsNullOrEmpty (t));
			return text != null ? " (" + text + ")" : image != null ? " (" + image + ")" : string.Empty;
		}

		static string Tint (BindableObject view)
		{
			var tint = view.GetValue (SeltaVex.TintEffect.TintColourProperty);
			return tint is Color c && c != default (Color) && !c.IsDefault ? " tint " + c : string.Empty;
		}

		static string ImageName (ImageSource source)
		{
			switch (source)
			{
			case ResourceImageSource resource:
				return resource.ResourceId + (resource.Exists ? string.Empty : " (missing)");
			case FileImageSource file:
				return file.File;
			default:
				return null;
			}
		}

		static Tuple<string, Target> Describe (View view)
		{
			switch (view)
			{
			case Button button:
				var beside = Beside (button);
				return Tuple.Create ("button " + (beside.Length > 0 ? beside.Trim () : Quote (button.Text, button.FontAttributes)) + (button.IsEnabled ? "" : " (disabled)"),
					new Target { Tap = () => { if (button.IsEnabled) TapHandler (button) (); } });
			case Label label:
				var text = label.FormattedText?.ToString () ?? label.Text;
				if (string.IsNullOrEmpty (text))
					return null;
				var tap = label.GestureRecognizers.OfType<TapGestureRecognizer> ().FirstOrDefault ();
				return Tuple.Create ("label " + Quote (text, label.FontAttributes), tap == null ? null : new Target { Tap = () => tap.SendTapped (label) });
			case Entry entry:
				return Tuple.Create ($"entry {Quote (entry.IsPassword && entry.Text != null ? new string ('*', entry.Text.Length) : entry.Text)} placeholder {Quote (entry.Placeholder)}",
					new Target { Type = t => entry.Text = t, Done = entry.SendCompleted });
			case InputView input:
				return Tuple.Create ($"search {Quote (input.Text)} placeholder {Quote (input.Placeholder)}", new Target { Type = t => input.Text = t });
			case SeltaVex.SvgImage svg:
				var svgName = svg.SvgSource ?? ImageName (svg.Source);
				return svgName == null ? null : Tuple.Create ("image " + svgName + Tint (svg), (Target)null);
			case Image image:
				var name = ImageName (image.Source);
				return name == null ? null : Tuple.Create ("image " + name + Tint (image), (Target)null);
			case ActivityIndicator indicator:
				return indicator.IsRunning ? Tuple.Create ("loading…", (Target)null) : null;
			case SeltaVex.MarathonMap map:
				return Tuple.Create (DescribeMap (map), (Target)null);
			default:
				return null;
			}
		}

		// Hook for a platform renderer that draws the map itself; by default the map's own state is shown.
		public static Func<SeltaVex.MarathonMap, string> MapDescriber = map => {
			var builder = new StringBuilder ("map");
			if (map.VisibleRegion != null)
				builder.Append ($" centre {map.VisibleRegion.Center} radius {map.VisibleRegion.Radius.Kilometers:0.##} km");
			if (map.Route != null)
				builder.Append ($", route {map.Route.Name} ({map.Route.Coordinates.Sum (c => c.Count)} points)");
			builder.Append ($", {map.SelectedMapLocations.Count} places");
			foreach (var pin in map.CustomPins)
				builder.Append ($", pin {pin.IconSource} at {pin.Position}");
			if (map.IsShowingUser)
				builder.Append (", showing the user");
			return builder.ToString ();
		};

		static string DescribeMap (SeltaVex.MarathonMap map) => MapDescriber (map);
	}
}
