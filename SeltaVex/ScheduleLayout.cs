/*
 * Draws the schedule as a scrolling column on white, with a centred loading spinner layered on
 * top. Init rebuilds the whole column from Schedule.Days. It adds a tappable disclaimer first,
 * then for each day a divider and a day label followed by each event's title and item rows.
 * UpdateLanguage reruns Init only when the selected language differs from the one last built with.
 * Taps on the disclaimer are forwarded through DisclaimerClicked.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex {
	public class ScheduleLayout : AbsoluteLayout
	{
		readonly ScrollView scrollView;
		readonly StackLayout stack;

		readonly ActivityIndicator loader;
		/// <summary>
		/// Holds the language recorded at construction and at each rebuild. The constructor does
		/// not call Init itself.
		/// </summary>
		LanguageValue CurrentLanguage;

		public event Action DisclaimerClicked;

		public ScheduleLayout ()
		{
			BackgroundColor = Color.White;

			stack = new StackLayout {
				Spacing = 0
			};
			scrollView = new ScrollView {
				Content = stack,
				Padding = new Thickness (0, 0, 0, 10)
			};

			loader = new ActivityIndicator {
				Color = Colours.ActionBarColour,
				IsEnabled = false,
				IsRunning = true
			};

			Children.Add (scrollView);
			Children.Add (loader);

			CurrentLanguage = Language.SelectedLanguage;
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);

			AbsoluteLayout.SetLayoutBounds (scrollView, new Rectangle (0, 0, width, height));

			// The spinner is a tenth of the width and centred. For a 400×600 layout it is 40×40 at
			// (180, 280).
			var loaderSize = width / 10;
			AbsoluteLayout.SetLayoutBounds (loader, new Rectangle ((width - loaderSize) / 2, (height - loaderSize) / 2, loaderSize, loaderSize));
		}

		public void Init ()
		{
			loader.IsRunning = true;
			// Clearing first lets Init run again without duplicating rows.
			stack.Children.Clear ();

			var recogniser = new TapGestureRecognizer ();
			// The recogniser covers the whole label, so tapping either span raises
			// DisclaimerClicked. With no subscriber, the tap does nothing.
			recogniser.Tapped += (sender, e) => DisclaimerClicked?.Invoke ();
			var normalSpan = new Span {
				Text = Strings.ScheduleDisclaimerNormal
			};
			var linkSpan = new Span {
				Text = Strings.ScheduleDisclaimerLink,
				ForegroundColor = Color.Blue
			};
			var text = new FormattedString ();
			text.Spans.Add (normalSpan);
			text.Spans.Add (linkSpan);
			var disclaimer = new Label {
				FormattedText = text,
				FontSize = 16,
				FontAttributes = FontAttributes.Bold,
				Margin = new Thickness (0, 10, 20, 10),
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				GestureRecognizers = { recogniser }
			};
			stack.Children.Add (disclaimer);

			for (int i = 0; i < Schedule.Days.Count; ++i) {
				var divider = new BoxView {
					HeightRequest = 1,
					BackgroundColor = Colours.ActionBarColour
				};
				// The first day's divider sits directly under the disclaimer. Later dividers get
				// 10 units of space above them.
				if (i > 0) {
					divider.Margin = new Thickness (0, 10, 0, 0);
				}
				stack.Children.Add (divider);
				var dayLabel = new ScheduleDayLabel (Schedule.Days [i]) {
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				stack.Children.Add (dayLabel);

				foreach (var scheduleEvent in Schedule.Days [i].Events) {

					// A 10-unit white spacer separates events, but not right after a day label, so
					// a day's first event follows its heading directly.
					if (stack.Children [stack.Children.Count - 1].GetType () != typeof(ScheduleDayLabel)) {
						divider = new BoxView {
							HeightRequest = 10,
							BackgroundColor = Color.White
						};
						stack.Children.Add (divider);
					}

					// An event without a title adds only its item rows.
					if (!String.IsNullOrEmpty (scheduleEvent.Title)) {
						var eventLabel = new ScheduleEventLabel (scheduleEvent) {
							HorizontalOptions = LayoutOptions.FillAndExpand
						};
						stack.Children.Add (eventLabel);
					}

					foreach (var item in scheduleEvent.Items) {
						var itemLabel = new ScheduleItemLabel (item);
						stack.Children.Add (itemLabel);
					}
				}
			}
			loader.IsRunning = false;
		}

		public void UpdateLanguage ()
		{
			if (CurrentLanguage != Language.SelectedLanguage) {
				CurrentLanguage = Language.SelectedLanguage;
				Init ();
			}
		}
	}
}
