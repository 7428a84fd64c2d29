// Stand-in for Xamarin.Forms (not served here): the views, layouts, cells and list the app builds its screens from.
// Nothing is drawn: layouts place their children by the same rules so that the app's own layout code runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
	public interface IAnimatable { }

	public class VisualElement : Element, IAnimatable
	{
		public double X { get; private set; }
		public double Y { get; private set; }
		public double Width { get; private set; } = -1;
		public double Height { get; private set; } = -1;
		public Rectangle Bounds => new Rectangle (X, Y, Width, Height);
		double widthRequest = -1, heightRequest = -1;

		// A new size request makes the parent place its children again, as a layout invalidation does.
		public double WidthRequest
		{
			get { return widthRequest; }
			set { if (widthRequest != value) { widthRequest = value; (Parent as Layout)?.ForceLayout (); } }
		}

		public double HeightRequest
		{
			get { return heightRequest; }
			set { if (heightRequest != value) { heightRequest = value; (Parent as Layout)?.ForceLayout (); } }
		}
		public bool IsVisible { get; set; } = true;
		public bool IsEnabled { get; set; } = true;
		public double Opacity { get; set; } = 1;
		public double Scale { get; set; } = 1;
		public double Rotation { get; set; }
		public double TranslationX { get; set; }
		public double TranslationY { get; set; }
		public virtual Color BackgroundColor { get; set; } = Color.Default;

		public bool Focus ()
		{
			// This stub always returns true, since nothing is focused. Xamarin.Forms gives false
			// when the platform does not take the focus.
			return true;
		}

		public void ForceLayout ()
		{
			if (Width >= 0)
				ArrangeChildren ();
		}

		public void Layout (Rectangle bounds)
		{
			X = bounds.X;
			Y = bounds.Y;
			Width = bounds.Width;
			Height = bounds.Height;
			ArrangeChildren ();
		}

		internal virtual void ArrangeChildren ()
		{
		}
	}

	public class View : VisualElement
	{
		public Thickness Margin { get; set; }
		public LayoutOptions HorizontalOptions { get; set; }
		public LayoutOptions VerticalOptions { get; set; }
		public IList<IGestureRecognizer> GestureRecognizers { get; } = new List<IGestureRecognizer> ();
	}

	public abstract class Layout : View
	{
		public Thickness Padding { get; set; }
		public bool IsClippedToBounds { get; set; }

		internal override void ArrangeChildren ()
		{
			LayoutChildren (Padding.Left, Padding.Top, Math.Max (0, Width - Padding.Left - Padding.Right), Math.Max (0, Height - Padding.Top - Padding.Bottom));
		}

		protected virtual void LayoutChildren (double x, double y, double width, double height)
		{
		}
	}

	public abstract class Layout<T> : Layout where T : View
	{
		public IList<T> Children { get; }

		protected Layout ()
		{
			Children = new ElementCollection<T> (this);
		}

		public override IEnumerable<Element> LogicalChildren => Children;
	}

	public class AbsoluteLayout : Layout<View>
	{
		static readonly BindableProperty LayoutBoundsProperty = BindableProperty.CreateAttached ("LayoutBounds", typeof (Rectangle?), typeof (AbsoluteLayout), null);

		public static Rectangle GetLayoutBounds (BindableObject bindable)
		{
			return (Rectangle?)bindable.GetValue (LayoutBoundsProperty) ?? new Rectangle (0, 0, -1, -1);
		}

		public static void SetLayoutBounds (BindableObject bindable, Rectangle bounds)
		{
			bindable.SetValue (LayoutBoundsProperty, bounds);
			// The parent places the child at once, so that the app can read the child's bounds on the next line.
			if (bindable is View view && view.Parent is AbsoluteLayout parent && parent.Width >= 0)
				view.Layout (parent.Place (view));
		}

		Rectangle Place (View child)
		{
			var bounds = GetLayoutBounds (child);
			// A size of -1 takes the child's WidthRequest or HeightRequest, or 0 when that is
			// unset, with no measuring. This stub has no proportional flags, unlike Xamarin.Forms.
			return new Rectangle (bounds.X, bounds.Y,
				bounds.Width >= 0 ? bounds.Width : Math.Max (child.WidthRequest, 0),
				bounds.Height >= 0 ? bounds.Height : Math.Max (child.HeightRequest, 0));
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			foreach (var child in Children.ToList ())
				child.Layout (Place (child));
		}
	}

	public class StackLayout : Layout<View>
	{
		public StackOrientation Orientation { get; set; }
		public double Spacing { get; set; } = 6;

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			var offset = 0.0;
			foreach (var child in Children.ToList ())
			{
				if (Orientation == StackOrientation.Vertical)
				{
					// Nothing is measured in this stub. A vertical child with no HeightRequest
					// gets 40, and a horizontal one with no WidthRequest takes all the width left,
					// where Xamarin.Forms sizes children by measuring them. For example, three
					// vertical children without requests are placed at 0, 46 and 92.
					var h = child.HeightRequest >= 0 ? child.HeightRequest : 40;
					child.Layout (new Rectangle (x, y + offset, width, h));
					offset += h + Spacing;
				}
				else
				{
					var w = child.WidthRequest >= 0 ? child.WidthRequest : Math.Max (0, width - offset);
					child.Layout (new Rectangle (x + offset, y, w, height));
					offset += w + Spacing;
				}
			}
		}
	}

	public class ScrollView : Layout
	{
		View content;

		public View Content
		{
			get { return content; }
			set { content = Adopt (value); }
		}

		public override IEnumerable<Element> LogicalChildren => Only (content);

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			// Content with no HeightRequest gets the viewport's height here, not its measured
			// height, so there is never anything to scroll.
			content?.Layout (new Rectangle (x, y, width, content.HeightRequest >= 0 ? content.HeightRequest : height));
		}
	}

	public class Span
	{
		public string Text { get; set; }
		public Color ForegroundColor { get; set; } = Color.Default;
		public double FontSize { get; set; } = 14;
		public FontAttributes FontAttributes { get; set; }
	}

	public class FormattedString
	{
		public IList<Span> Spans { get; } = new List<Span> ();
		public override string ToString () => string.Concat (Spans.Select (s => s.Text));
	}

	public class Label : View
	{
		public string Text { get; set; }
		public FormattedString FormattedText { get; set; }
		public Color TextColor { get; set; } = Color.Default;
		public double FontSize { get; set; } = 14;
		public string FontFamily { get; set; }
		public FontAttributes FontAttributes { get; set; }
		public TextAlignment HorizontalTextAlignment { get; set; }
		public TextAlignment VerticalTextAlignment { get; set; }
		public LineBreakMode LineBreakMode { get; set; }
	}

	public class Button : View
	{
		public string Text { get; set; }
		public Color TextColor { get; set; } = Color.Default;
		public double FontSize { get; set; } = 14;
		public FontAttributes FontAttributes { get; set; }
		public double BorderWidth { get; set; }
		public Color BorderColor { get; set; } = Color.Default;
		public int BorderRadius { get; set; }

		public event EventHandler Clicked;

		public void SendClicked ()
		{
			Clicked?.Invoke (this, EventArgs.Empty);
		}
	}

	public class TextChangedEventArgs : EventArgs
	{
		public string OldTextValue { get; }
		public string NewTextValue { get; }

		public TextChangedEventArgs (string oldTextValue, string newTextValue)
		{
			OldTextValue = oldTextValue;
			NewTextValue = newTextValue;
		}
	}

	public class InputView : View
	{
		string text;
		public Keyboard Keyboard { get; set; } = Keyboard.Default;
		public Color TextColor { get; set; } = Color.Default;
		public string Placeholder { get; set; }
		public Color PlaceholderColor { get; set; } = Color.Default;

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public string Text
		{
			get { return text; }
			set
			{
				if (text == value)
					return;
				var old = text;
				text = value;
				TextChanged?.Invoke (this, new TextChangedEventArgs (old, value));
			}
		}
	}

	public class Entry : InputView
	{
		public bool IsPassword { get; set; }

		public event EventHandler Completed;

		public void SendCompleted ()
		{
			Completed?.Invoke (this, EventArgs.Empty);
		}
	}

	public class SearchBar : InputView
	{
	}

	public class Editor : InputView
	{
	}

	public class BoxView : View
	{
		public Color Color { get; set; } = Color.Default;
	}

	public class ActivityIndicator : View
	{
		public bool IsRunning { get; set; }
		public Color Color { get; set; } = Color.Default;
	}

	public abstract class ImageSource
	{
		public static implicit operator ImageSource (string file) => FromFile (file);

		public static ImageSource FromFile (string file) => new FileImageSource { File = file };

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static ImageSource FromResource (string resource, Assembly sourceAssembly = null)
		{
			return new ResourceImageSource { ResourceId = resource, Assembly = sourceAssembly ?? Assembly.GetCallingAssembly () };
		}
	}

	public class FileImageSource : ImageSource
	{
		public string File { get; set; }
		public static implicit operator FileImageSource (string file) => new FileImageSource { File = file };
		public override string ToString () => File;
	}

	// What FromResource returns: an image embedded in an assembly, which the host shows by name (and marks when absent).
	public class ResourceImageSource : ImageSource
	{
		public string ResourceId { get; set; }
		public Assembly Assembly { get; set; }
		public bool Exists => Assembly?.GetManifestResourceInfo (ResourceId) != null;
		public override string ToString () => ResourceId;
	}

	public class Image : View
	{
		public ImageSource Source { get; set; }
		public Aspect Aspect { get; set; }
	}

	public interface IGestureRecognizer { }

	public class TapGestureRecognizer : IGestureRecognizer
	{
		public event EventHandler Tapped;

		public void SendTapped (View sender)
		{
			Tapped?.Invoke (sender, EventArgs.Empty);
		}
	}

	public class ToolbarItem : Element
	{
		public string Text { get; set; }
		public FileImageSource Icon { get; set; }

		public event EventHandler Clicked;

		public void Activate ()
		{
			Clicked?.Invoke (this, EventArgs.Empty);
		}
	}

	public abstract class Cell : Element
	{
		protected virtual void OnAppearing ()
		{
		}

		public void SendAppearing ()
		{
			OnAppearing ();
		}
	}

	public class ViewCell : Cell
	{
		View view;

		public View View
		{
			get { return view; }
			set { view = Adopt (value); }
		}

		public override IEnumerable<Element> LogicalChildren => Only (view);
	}

	public class SelectedItemChangedEventArgs : EventArgs
	{
		public object SelectedItem { get; }

		public SelectedItemChangedEventArgs (object selectedItem)
		{
			SelectedItem = selectedItem;
		}
	}

	public class ListView : View
	{
		IEnumerable itemsSource;
		object selectedItem;
		readonly List<Cell> cells = new List<Cell> ();

		public ListViewCachingStrategy CachingStrategy { get; }
		public DataTemplate ItemTemplate { get; set; }
		/// <summary>
		/// Xamarin.Forms defaults RowHeight to -1, which leaves the height to the platform. This
		/// stub starts at a fixed 44.
		/// </summary>
		public int RowHeight { get; set; } = 44;
		public SeparatorVisibility SeparatorVisibility { get; set; }

		public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

		public ListView () : this (ListViewCachingStrategy.RetainElement)
		{
		}

		public ListView (ListViewCachingStrategy cachingStrategy)
		{
			CachingStrategy = cachingStrategy;
		}

		public IReadOnlyList<Cell> Cells => cells;

		public override IEnumerable<Element> LogicalChildren => cells;

		public IEnumerable ItemsSource
		{
			get { return itemsSource; }
			set
			{
				if (itemsSource is INotifyCollectionChanged oldCollection)
					oldCollection.CollectionChanged -= OnCollectionChanged;
				itemsSource = value;
				if (itemsSource is INotifyCollectionChanged newCollection)
					newCollection.CollectionChanged += OnCollectionChanged;
				MakeCells ();
			}
		}

		public object SelectedItem
		{
			get { return selectedItem; }
			set
			{
				if (Equals (selectedItem, value))
					return;
				selectedItem = value;
				ItemSelected?.Invoke (this, new SelectedItemChangedEventArgs (value));
			}
		}

		void OnCollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			MakeCells ();
		}

		void MakeCells ()
		{
			foreach (var cell in cells)
				cell.Parent = null;
			cells.Clear ();
			if (itemsSource == null || ItemTemplate == null)
				return;
			// Unlike Xamarin.Forms, which creates cells only for rows on screen, this stub makes a
			// cell for every item. Each change to the collection rebuilds all of them, and each
			// new cell is told at once that it is appearing.
			foreach (var item in itemsSource.Cast<object> ().ToList ())
			{
				var cell = (Cell)ItemTemplate.CreateContent ();
				cell.Parent = this;
				cell.BindingContext = item;
				cells.Add (cell);
				cell.SendAppearing ();
			}
			ForceLayout ();
		}

		internal override void ArrangeChildren ()
		{
			for (int i = 0; i < cells.Count; i++)
				(cells [i] as ViewCell)?.View?.Layout (new Rectangle (0, i * RowHeight, Width, RowHeight));
		}

		// A tap on a row: the row's item becomes the selection, as a finger on the row does.
		public void TapRow (int index)
		{
			SelectedItem = cells [index].BindingContext;
		}
	}

	public class Animation
	{
		readonly Action<double> callback;
		readonly double end;
		readonly Action finished;

		public Animation (Action<double> callback, double start = 0, double end = 1, Easing easing = null, Action finished = null)
		{
			this.callback = callback;
			this.end = end;
			this.finished = finished;
		}

		// No frames are drawn here: the animation goes straight to its end value.
		public void Commit (IAnimatable owner, string name, uint rate = 16, uint length = 250, Easing easing = null,
			Action<double, bool> finished = null, Func<bool> repeat = null)
		{
			callback (end);
			this.finished?.Invoke ();
			finished?.Invoke (end, false);
		}
	}

	public static class ViewExtensions
	{
		public static Task<bool> TranslateTo (this VisualElement view, double x, double y, uint length = 250, Easing easing = null)
		{
			// The values are set at once, and the returned task is already complete with false.
			// Length and easing are ignored here, where Xamarin.Forms animates over length
			// milliseconds.
			view.TranslationX = x;
			view.TranslationY = y;
			return Task.FromResult (false);
		}

		public static Task<bool> RotateTo (this VisualElement view, double rotation, uint length = 250, Easing easing = null)
		{
			view.Rotation = rotation;
			return Task.FromResult (false);
		}

	}
}
