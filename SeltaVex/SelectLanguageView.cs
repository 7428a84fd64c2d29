/*
 * Shows an EST button and an ENG button side by side, centered, with a height taken from the
 * platform's font size. ReloadStrings makes the button for Language.SelectedLanguage bold in the
 * normal text colour and gives the other the inactive colour. Callers attach their click handlers
 * through the public Buttons list.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SeltaVex
{
	public class SelectLanguageView : AbsoluteLayout
	{
		public readonly List<Button> Buttons;

		/// <summary>
		/// The height scales the first button's font size by 1.5 on iOS and by 3 on Android; for
		/// example, font size 14 gives 21 or 42. Any other platform gets -1.
		/// </summary>
		public double LanguageButtonHeight
		{
			get {
				switch (Device.RuntimePlatform) {
				case Device.iOS:
					return this.Buttons [0].FontSize * 1.5;
				case Device.Android:
					return this.Buttons [0].FontSize * 3;
				default:
					return -1;
				}
			}
		}

		public SelectLanguageView ()
		{
			this.Buttons = new List<Button> ();

			var estButton = new Button { Text = "EST" };
			estButton.BackgroundColor = Color.Transparent;
			var engButton = new Button { Text = "ENG" };
			engButton.BackgroundColor = Color.Transparent;

			this.Buttons.Add (estButton);
			this.Buttons.Add (engButton);

			this.Children.Add (estButton);
			this.Children.Add (engButton);
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);

			var languageButtonWidth = Sizes.CalculatedRaw.DefaultLanguageWidth;

			// Each button gets the default width unless the row cannot fit; for example, a view
			// 200 wide with a default of 120 gives each button 100.
			if (languageButtonWidth > width / this.Buttons.Count)
				languageButtonWidth = width / this.Buttons.Count;

			// The leftover space is split evenly on both sides to center the row; for example,
			// width 300 with two 100-wide buttons gives an offset of 50.
			var buttonOffset = (width - languageButtonWidth * this.Buttons.Count) / 2;

			foreach (var button in this.Buttons) {
				AbsoluteLayout.SetLayoutBounds (button, new Rectangle (buttonOffset, (height - this.LanguageButtonHeight) / 2, languageButtonWidth, this.LanguageButtonHeight));
				buttonOffset += languageButtonWidth;
			}
		}

		public void ReloadStrings ()
		{
			// Every button is reset first, so that only the selected one ends up bold.
			foreach (var button in this.Buttons) {
				button.TextColor = Colours.TextColourInactive;
				button.FontAttributes &= ~FontAttributes.Bold;
			}

			Button selectedButton = null;
			// Buttons are found by their fixed text, so the text set in the constructor must match
			// these strings, and a language with no case leaves every button inactive.
			switch (Language.SelectedLanguage) {
			case LanguageValue.Est:
				selectedButton = this.Buttons.Find ((Button btn) => btn.Text == "EST");
				break;
			case LanguageValue.Eng:
				selectedButton = this.Buttons.Find ((Button btn) => btn.Text == "ENG");
				break;
			}

			if (selectedButton != null) {
				selectedButton.TextColor = Colours.TextColourOnLightBg;
				selectedButton.FontAttributes |= FontAttributes.Bold;
			}
		}
	}
}
