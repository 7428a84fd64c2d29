/*
 * Wraps an Entry with a thin underline drawn across its bottom edge. The entry's text,
 * placeholder, password and keyboard settings are exposed as pass-through properties. Text changes
 * and completion are re-raised from the wrapper. ShowError and HideError recolour the underline to
 * mark the field as invalid or normal.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
	public class LoginTextField : AbsoluteLayout
	{
		readonly BoxView underLine;
		readonly LoginEntry entry;

		public event EventHandler TextChanged;
		public event EventHandler Completed;

		public string Text
		{
			get { return entry.Text;  }
			set { entry.Text = value;  }
		}

		public string Placeholder
		{
			get { return entry.Placeholder; }
			set { entry.Placeholder = value; }
		}

		public bool IsPassword
		{
			get { return entry.IsPassword; }
			set { entry.IsPassword = value; }
		}

		public Keyboard Keyboard
		{
			get { return entry.Keyboard; }
			set { entry.Keyboard = value; }
		}

		public LoginTextField()
		{
			entry = new LoginEntry();
			entry.TextColor = Colours.TextColourOnLightBg;
			entry.PlaceholderColor = Colours.TextColourForPlaceholder;
			entry.BackgroundColor = Color.Transparent;
			// The inner entry's sender is passed through unchanged, so handlers receive the
			// LoginEntry rather than this LoginTextField.
			entry.TextChanged += (sender, e) => {TextChanged?.Invoke(sender, e);};
			entry.Completed += (sender, e) => {Completed?.Invoke(sender, e);};

			underLine = new BoxView();
			underLine.BackgroundColor = Colours.EntryUnderlineColor;

			Children.Add(entry);
			Children.Add(underLine);
		}

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);

			SetLayoutBounds(entry, new Rectangle (0, 0, width, height));
			// The 1.5-unit underline overlaps the last 1.5 units of the entry's area; at height 40
			// it spans y 38.5 to 40.
			SetLayoutBounds(underLine, new Rectangle (0, height-1.5, width, 1.5));
		}

		public bool Focus()
		{
			return entry.Focus();
		}

		public void ShowError()
		{
			underLine.BackgroundColor = Colours.ErrorUnderlineColour;
		}

		public void HideError()
		{
			underLine.BackgroundColor = Colours.EntryUnderlineColor;
		}
	}

	public class LoginEntry : Entry
	{
		
	}
}
