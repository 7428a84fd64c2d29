// Stand-in for Xamarin.Android's Mono.Android (not served here): views and widgets, touches, toasts, the window, colours,
// drawables and styled text. They keep what the app sets (text, colour, visibility, enabled) for the phone to show; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	[Flags]
	public enum WindowManagerFlags
	{
		TranslucentStatus = 0x4000000,
		DrawsSystemBarBackgrounds = unchecked ((int)0x80000000)
	}

	public class Window : Java.Lang.Object
	{
		public View DecorView { get; } = new View (null);
		public Color? StatusBarColor { get; private set; }
		public WindowManagerFlags Flags { get; private set; }

		public void SetStatusBarColor (Color color) => StatusBarColor = color;
		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;
	}

	public class View : Java.Lang.Object
	{
		public View (Context context)
		{
		}

		public int Id { get; set; }
		/// <summary>
		/// Always null in this stub; Android gives a token while the view is attached to a window.
		/// </summary>
		public IBinder WindowToken { get; }
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public Drawable Background { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }

		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;

		// The size its parent gives it, in pixels.
		public void Layout (int l, int t, int r, int b)
		{
			Width = r - l;
			Height = b - t;
		}

		// A touch on the view goes to its Touch listeners; true when one handled it.
		public bool DispatchTouchEvent (MotionEvent e)
		{
			var args = new TouchEventArgs (true, e);
			Touch?.Invoke (this, args);
			return Touch != null && args.Handled;
		}

		public void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);
		public void SetBackground (Drawable background) => Background = background;

		public bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3
	}

	// A finger's touch at a point of the view, in pixels from its top left.
	public class MotionEvent : Java.Lang.Object
	{
		readonly float x, y;

		MotionEvent (MotionEventActions action, float x, float y)
		{
			Action = action;
			this.x = x;
			this.y = y;
		}

		public MotionEventActions Action { get; }

		public float GetX () => x;
		public float GetY () => y;

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent (action, x, y);
	}
}

namespace Android.Views.InputMethods
{
	public enum ImeAction
	{
		Done = 6
	}

	public enum HideSoftInputFlags
	{
		None = 0
	}

	public class InputMethodManager : Java.Lang.Object
	{
		// How many times the app asked to hide the soft keyboard.
		public int HideRequests { get; private set; }

		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			HideRequests++;
			// Hides nothing and always answers false, where Android hides a shown keyboard and
			// then returns true.
			return false;
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		string text;
		ICharSequence formatted;

		public TextView (Context context) : base (context)
		{
		}

		public string Text
		{
			get { return formatted?.ToString () ?? text; }
			set
			{
				text = value;
				formatted = null;
				TextChanged?.Invoke (this, new TextChangedEventArgs ());
			}
		}

		public ICharSequence TextFormatted
		{
			get { return formatted; }
			// Setting formatted text raises no TextChanged in this stub, where Android's text
			// watchers hear every new text.
			set { formatted = value; }
		}

		public string Hint { get; set; }
		public InputTypes InputType { get; set; }
		public Color TextColor { get; private set; }

		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		public void SetTextColor (Color color) => TextColor = color;

		// The keyboard's action key (done) pressed on this field.
		public void OnEditorAction (ImeAction actionCode) => EditorAction?.Invoke (this, new EditorActionEventArgs (actionCode));

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (ImeAction actionId)
			{
				ActionId = actionId;
			}

			public ImeAction ActionId { get; }
		}
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context)
		{
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context)
		{
		}
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context)
		{
		}

		public int ImageResource { get; private set; }

		public void SetImageResource (int resId) => ImageResource = resId;
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context)
		{
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}

	// A short message over the screen; the phone shows those shown since its last screen.
	public class Toast : Java.Lang.Object
	{
		public static readonly List<Toast> Shown = new List<Toast> ();

		Toast (string text)
		{
			Text = text;
		}

		public string Text { get; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);

		public void Show () => Shown.Add (this);
	}
}

namespace Android.Graphics
{
	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1
	}

	public struct Color
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public static Color Transparent => new Color (0);
		public static Color Blue => new Color (unchecked ((int)0xFF0000FF));

		public static Color Argb (int alpha, int red, int green, int blue) => new Color (alpha << 24 | red << 16 | green << 8 | blue);

		// #RRGGBB or #AARRGGBB.
		public static Color ParseColor (string colorString)
		{
			// Only hex strings are read: any length other than seven is taken as full ARGB, and a
			// colour name such as red fails, where Android accepts a fixed set of names and
			// rejects other lengths.
			var value = Convert.ToUInt32 (colorString.Substring (1), 16);
			return new Color (unchecked ((int)(colorString.Length == 7 ? value | 0xFF000000 : value)));
		}

		public static implicit operator int (Color color) => color.argb;

		public override string ToString () => "#" + ((uint)argb).ToString ("X8");
	}
}

namespace Android.Graphics.Drawables
{
	public enum ShapeType
	{
		Rectangle = 0
	}

	public class Drawable : Java.Lang.Object
	{
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color)
		{
			Color = color;
		}

		public Color Color { get; }
	}

	public class GradientDrawable : Drawable
	{
		public ShapeType Shape { get; private set; }
		public float CornerRadius { get; private set; }
		public Color Color { get; private set; }
		public int StrokeWidth { get; private set; }
		public Color StrokeColor { get; private set; }

		public void SetShape (ShapeType shape) => Shape = shape;
		public void SetCornerRadius (float radius) => CornerRadius = radius;
		public void SetColor (Color color) => Color = color;

		public void SetStroke (int width, Color color)
		{
			StrokeWidth = width;
			StrokeColor = color;
		}
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		ClassText = 1,
		TextVariationPassword = 0x80
	}

	public enum SpanTypes
	{
	}

	public class TextChangedEventArgs : EventArgs
	{
	}

	public class SpannableString : Java.Lang.Object, ICharSequence
	{
		readonly string text;

		public SpannableString (string source)
		{
			text = source;
		}

		public List<Java.Lang.Object> Spans { get; } = new List<Java.Lang.Object> ();

		public int Length () => text.Length;

		/// <summary>
		/// Only the span object is kept; its range and flags are dropped, where Android records
		/// where each span applies.
		/// </summary>
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add (what);

		public override string ToString () => text;
	}
}

namespace Android.Text.Style
{
	public class StyleSpan : Java.Lang.Object
	{
		public StyleSpan (TypefaceStyle style)
		{
			Style = style;
		}

		public TypefaceStyle Style { get; }
	}
}
