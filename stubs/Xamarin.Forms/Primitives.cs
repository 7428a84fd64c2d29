// Stand-in for Xamarin.Forms (not served here): the value types and enums the app uses, with their real arithmetic.
using System;
using System.Globalization;

namespace Xamarin.Forms
{
	public struct Color
	{
		public double R { get; }
		public double G { get; }
		public double B { get; }
		public double A { get; }
		bool isDefault;

		public Color (double r, double g, double b, double a = 1)
		{
			R = Clamp (r); G = Clamp (g); B = Clamp (b); A = Clamp (a);
			isDefault = false;
		}

		static double Clamp (double v) => Math.Min (1, Math.Max (0, v));

		public bool IsDefault => isDefault;
		/// <summary>
		/// In this stub, Default has all four components at zero and only the flag marks it as the
		/// default color. In Xamarin.Forms, each component of the default color is -1.
		/// </summary>
		public static Color Default => new Color { isDefault = true };
		public static readonly Color Transparent = new Color (1, 1, 1, 0);
		public static readonly Color White = new Color (1, 1, 1);
		public static readonly Color Black = new Color (0, 0, 0);
		public static readonly Color Gray = FromRgb (128, 128, 128);
		public static readonly Color Blue = FromRgb (0, 0, 255);

		public static Color FromRgb (int r, int g, int b) => FromRgba (r, g, b, 255);
		public static Color FromRgba (int r, int g, int b, int a) => new Color (r / 255.0, g / 255.0, b / 255.0, a / 255.0);
		public static Color FromRgb (double r, double g, double b) => new Color (r, g, b);
		public static Color FromRgba (double r, double g, double b, double a) => new Color (r, g, b, a);

		public Color MultiplyAlpha (double alpha) => new Color (R, G, B, A * alpha);

		public string ToHex () => isDefault ? "default" : string.Format ("#{0:X2}{1:X2}{2:X2}{3:X2}", (int)Math.Round (A * 255), (int)Math.Round (R * 255), (int)Math.Round (G * 255), (int)Math.Round (B * 255));

		/// <summary>
		/// This stub gives the hex form as the text. The ToString of Xamarin.Forms lists A, R, G,
		/// B, hue, saturation and luminosity instead.
		/// </summary>
		public override string ToString () => ToHex ();
		public override bool Equals (object obj) => obj is Color c && c.isDefault == isDefault && c.R == R && c.G == G && c.B == B && c.A == A;
		public override int GetHashCode () => ToHex ().GetHashCode ();
		public static bool operator == (Color a, Color b) => a.Equals (b);
		public static bool operator != (Color a, Color b) => !a.Equals (b);
	}

	public struct Rectangle
	{
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }

		public Rectangle (double x, double y, double width, double height)
		{
			X = x; Y = y; Width = width; Height = height;
		}

		public double Left => X;
		public double Top => Y;
		public double Right => X + Width;
		public double Bottom => Y + Height;
		public override string ToString () => $"{X:0.#},{Y:0.#} {Width:0.#}x{Height:0.#}";
	}

	public struct Thickness
	{
		public double Left, Top, Right, Bottom;
		public Thickness (double uniform) : this (uniform, uniform, uniform, uniform) { }
		public Thickness (double left, double top, double right, double bottom)
		{
			Left = left; Top = top; Right = right; Bottom = bottom;
		}
	}

	public struct LayoutOptions
	{
		public bool Expands;
		public static readonly LayoutOptions FillAndExpand = new LayoutOptions { Expands = true };
	}

	public class Keyboard
	{
		public static readonly Keyboard Default = new Keyboard ();
		public static readonly Keyboard Email = new Keyboard ();
	}

	public class Easing
	{
		public static readonly Easing SpringIn = new Easing ();
	}

	public enum Aspect { AspectFit, AspectFill, Fill }
	[Flags] public enum FontAttributes { None = 0, Bold = 1, Italic = 2 }
	public enum TextAlignment { Start, Center, End }
	public enum NamedSize { Default, Micro, Small, Medium, Large }
	public enum StackOrientation { Vertical, Horizontal }
	public enum SeparatorVisibility { Default, None }
	public enum ListViewCachingStrategy { RetainElement, RecycleElement }
	public enum BindingMode { Default, TwoWay, OneWay, OneWayToSource, OneTime }
	public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }
	public enum DependencyFetchTarget { GlobalInstance, NewInstance }
}
