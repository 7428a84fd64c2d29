/*
 * Defines an attached TintColour property that any bindable object can carry. When the value
 * changes on a View, a TintEffectWrapper is added to that view's Effects. The wrapper resolves to
 * the platform effect registered under the id SeltaVex.TintEffect.
 */
using System.Linq;
using Xamarin.Forms;

namespace SeltaVex
{
    public static class TintEffect
    {
        /// <summary>
        /// The default is default(Color). Setting a value equal to the current one raises no change
        /// callback, so no wrapper is added.
        /// </summary>
        public static readonly BindableProperty TintColourProperty =
            BindableProperty.CreateAttached ("TintColour", typeof(Color), typeof(TintEffect), default(Color),
                propertyChanged: OnTintPropertyChanged);

        public static Color GetTintColour(BindableObject view)
        {
            return (Color)view.GetValue (TintColourProperty);
        }

        public static void SetTintColour(BindableObject view, Color value)
        {
            view.SetValue (TintColourProperty, value);
        }

        static void OnTintPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Only View instances get an effect. Other bindable objects just store the value.
            var view = bindable as View;
            if (view == null)
            {
                return;
            }

            if (newValue == null)
            {
                // Remove
                var toRemove = view.Effects.FirstOrDefault (e => e is TintEffectWrapper);
                if (toRemove != null)
                    view.Effects.Remove (toRemove);
            }
            else
            {
                view.Effects.Add (new TintEffectWrapper ());
            }
        }
    }

    public class TintEffectWrapper : RoutingEffect
    {
        /// <summary>
        /// RoutingEffect looks this id up as a resolution group name and an effect name joined by a
        /// dot, so each platform has to export an effect under that exact id.
        /// </summary>
        public TintEffectWrapper() : base("SeltaVex.TintEffect")
        {
        }
    }
}
