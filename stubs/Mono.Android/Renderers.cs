// Stand-in for Xamarin.Forms.Platform.Android's renderer bases and Xamarin.Forms.Maps.Android's MapRenderer (not served
// here): a renderer is given its element, makes its native control and hears of the element's changes. Nothing is drawn.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Gms.Maps;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	// What the platform holds of a renderer: its element, and the native view touches go to.
	public interface IVisualElementRenderer
	{
		VisualElement Element { get; }
		AView View { get; }
		void SetElement (VisualElement element);
	}

	public abstract class ViewRenderer<TView, TNativeView> : IVisualElementRenderer where TView : View where TNativeView : AView
	{
		protected ViewRenderer (Context context)
		{
			Context = context;
		}

		protected Context Context { get; }
		public TView Element { get; private set; }
		public TNativeView Control { get; private set; }

		VisualElement IVisualElementRenderer.Element => Element;
		AView IVisualElementRenderer.View => Control;

		public void SetElement (VisualElement element)
		{
			var old = Element;
			if (old != null)
				old.PropertyChanged -= OnElementPropertyChanged;
			Element = (TView)element;
			Element.PropertyChanged += OnElementPropertyChanged;
			OnElementChanged (new ElementChangedEventArgs<TView> (old, Element));
		}

		protected void SetNativeControl (TNativeView control) => Control = control;

		protected virtual void OnElementChanged (ElementChangedEventArgs<TView> e)
		{
		}

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
		}
	}

	public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
	{
		public ButtonRenderer (Context context) : base (context)
		{
		}

		protected override void OnElementChanged (ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged (e);
			if (Control == null)
				SetNativeControl (new global::Android.Widget.Button (Context));
		}
	}
}

namespace Xamarin.Forms.Maps.Android
{
	using Xamarin.Forms.Platform.Android;

	// Shows the map in a MapView and hands its GoogleMap to OnMapReady.
	public class MapRenderer : ViewRenderer<Map, MapView>, IOnMapReadyCallback
	{
		public MapRenderer (Context context) : base (context)
		{
		}

		protected GoogleMap NativeMap { get; private set; }

		protected override void OnElementChanged (ElementChangedEventArgs<Map> e)
		{
			base.OnElementChanged (e);
			if (Control != null)
				return;
			SetNativeControl (new MapView (Context));
			Control.GetMapAsync (this);
		}

		void IOnMapReadyCallback.OnMapReady (GoogleMap map)
		{
			NativeMap = map;
			OnMapReady (map);
		}

		protected virtual void OnMapReady (GoogleMap map)
		{
		}
	}
}
