/*
 * An Image subclass that stores an SVG source string and a Fill flag as bindable properties, plus
 * a tint colour kept through TintEffect; nothing here draws them.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class SvgImage : Image
    {
        /// <summary>
        /// Names under which the two bindable properties below are registered.
        /// </summary>
        public const string SourcePropertyName = "SvgSource";
        public const string FillPropertyName = "Fill";

        public string SvgSource
        {
            get { return (string)GetValue(SvgSourceProperty); }
            set { SetValue(SvgSourceProperty, value); }
        }

        public bool Fill
        {
            get { return (bool)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        public Color TintColour
        {
            // Not a bindable property of its own: the colour is read and written through
            // TintEffect's attached-value methods.
            get { return TintEffect.GetTintColour(this); }
            set { TintEffect.SetTintColour(this, value); }
        }

        public static readonly BindableProperty SvgSourceProperty = BindableProperty.Create(
            propertyName: SourcePropertyName,
            returnType: typeof(string),
            declaringType: typeof(SvgImage),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Fill defaults to false and SvgSource to null; both bind one-way by default.
        /// </summary>
        public static readonly BindableProperty FillProperty = BindableProperty.Create(
            propertyName: FillPropertyName,
            returnType: typeof(bool),
            declaringType: typeof(SvgImage),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay);
    }
}
