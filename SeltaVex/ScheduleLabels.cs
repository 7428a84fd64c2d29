/*
 * Turns schedule data, where days hold events and events hold items, into styled rows: a day
 * heading, an event heading, and an item block with an optional time range above its description.
 * The day and item rows format dates and times with an Estonian or British culture chosen from
 * Language.SelectedLanguage. Any other language leaves those strings empty. Both headings share
 * one layout: a 3-unit coloured bar beside an upper-cased label.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SeltaVex
{
	/// <summary>
	/// Start and end times are optional, and which of them are set decides the time text that
	/// ScheduleItemLabel shows.
	/// </summary>
	public struct ScheduleItem
	{
		public string Description { get; set; }
		public bool BoldDescription { get; set; }
		public bool ColouredDescription { get; set; }
		public DateTime? StartTime { get; set; }
		public DateTime? EndTime { get; set; }
	}

	public struct ScheduleDay
	{
		public DateTime Date { get; set; }
		public List<ScheduleEvent> Events { get; set; }
	}

	public struct ScheduleEvent
	{
		public string Title { get; set; }
		public List<ScheduleItem> Items { get; set; }
	}

	public class ScheduleDayLabel : StackLayout
	{
		readonly Label label;
		readonly BoxView indicator;

		public ScheduleDayLabel(ScheduleDay day) 
			: base ()
		{
			this.Orientation = StackOrientation.Horizontal;
			this.Spacing = 17;

			// Stays empty when the selected language is neither Est nor Eng, which gives a blank
			// heading.
			string dateStr = string.Empty;
			switch (Language.SelectedLanguage)
			{
				// The pattern gives the full weekday, two-digit day, full month name and
				// four-digit year in the chosen culture's words, and the result is upper-cased
				// below.
				case LanguageValue.Est: dateStr = day.Date.ToString("dddd, dd. MMMM yyyy", new System.Globalization.CultureInfo("et-EE")); break;
				case LanguageValue.Eng: dateStr = day.Date.ToString("dddd, dd. MMMM yyyy", new System.Globalization.CultureInfo("en-GB")); break;
			}

			indicator = new BoxView();
			indicator.WidthRequest = 3;
			indicator.BackgroundColor = Colours.ActionBarColour;

			label = new Label();
			label.FontSize = 16;
			label.Text = dateStr.ToUpperInvariant();
			label.FontAttributes = FontAttributes.Bold;
			label.TextColor = Colours.TextColourPrimary;
			label.Margin = new Thickness(0, 10, 20, 10);
			label.VerticalTextAlignment = TextAlignment.Center;

			this.Children.Add(indicator);
			this.Children.Add(label);
		}
	}

	public class ScheduleEventLabel : StackLayout
	{
		readonly Label label;
		readonly BoxView indicator;

		public ScheduleEventLabel(ScheduleEvent evt)
			: base ()
		{
			this.Orientation = StackOrientation.Horizontal;
			this.Spacing = 17;

			indicator = new BoxView();
			indicator.WidthRequest = 3;
			indicator.BackgroundColor = Colours.ActionBarColour;

			label = new Label();
			label.FontSize = 18;
			label.Text = evt.Title.ToUpperInvariant();
			label.Margin = new Thickness(0, 0, 20, 10);
			label.TextColor = Color.FromRgb(63, 63, 63);

			this.Children.Add(indicator);
			this.Children.Add(label);
		}
	}

	public class ScheduleItemLabel : StackLayout
	{
		
		public ScheduleItemLabel(ScheduleItem item)
			: base()
		{
			Spacing = 0;
			Padding = new Thickness(20, 0, 20, 0);
			Orientation = StackOrientation.Vertical;
			BackgroundColor = Color.White;

			string startStr = string.Empty;
			string endStr = string.Empty;

			switch (Language.SelectedLanguage)
			{
				case LanguageValue.Est: 
					// The "t" pattern is the culture's short time format; the ?. operator yields
					// null when the time is missing.
					startStr = item.StartTime?.ToString("t", new System.Globalization.CultureInfo("et-EE"));
					endStr = item.EndTime?.ToString("t", new System.Globalization.CultureInfo("et-EE"));
					break;
				
				case LanguageValue.Eng: 
					startStr = item.StartTime?.ToString("t", new System.Globalization.CultureInfo("en-GB"));
					endStr = item.EndTime?.ToString("t", new System.Globalization.CultureInfo("en-GB"));
					break;
			}

			var divider = new BoxView
			{
				HeightRequest = 1,
				BackgroundColor = Color.FromRgb(177,179,181)
			};

			var label = new Label
			{
				Margin = new Thickness (0, 5, 0, 5),
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Start
			};

			var formattedText = new FormattedString();

			var timeSpan = new Span
			{
				ForegroundColor = Color.FromRgb(27, 27, 27),
				FontSize = 15
			};

			// With an end time, both ends are joined: in en-GB a start of 9:00 and an end of 10:30
			// read "09:00 - 10:30". A missing start leaves only " - " and the end, since
			// concatenating null adds nothing. With neither time set, no time span is added.
			if (item.EndTime != null)
			{
				timeSpan.Text = startStr + " - "+ endStr;
				formattedText.Spans.Add(timeSpan);
			}
			else if (item.StartTime != null)
			{
				timeSpan.Text = startStr;
				formattedText.Spans.Add(timeSpan);
			}

			var extraLineBreak = item.Description.ToLower().Contains("registreerimine ja stardi");


			var itemDescription = new Span
			{
				FontSize = 15
			};

			// A leading newline puts the description on its own line under the time; when there is
			// no time, the description starts the label.
			if (formattedText.Spans.Count > 0)
			{
				itemDescription.Text = "\n" + item.Description;
			}
			else
			{
				itemDescription.Text = item.Description;
			}

			if (item.BoldDescription)
				itemDescription.FontAttributes |= FontAttributes.Bold;

			if (item.ColouredDescription)
				itemDescription.ForegroundColor = Colours.TextColourPrimary;
			else
				itemDescription.ForegroundColor = Color.FromRgb(138, 138, 138);

			formattedText.Spans.Add(itemDescription);

			label.FormattedText = formattedText;

			Children.Add(label);
		}
	}
}
