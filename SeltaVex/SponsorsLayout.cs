/*
 * Fills its whole area with a ListView of the current marathon's sponsors, drawn over the modal
 * background colour. Each row is a SponsorCell whose bindable properties are bound to the
 * same-named properties of the Sponsor item in that row. The list is read from Sponsors.List once,
 * when the layout is constructed.
 */
using Xamarin.Forms;
using System.Collections.Generic;

namespace SeltaVex
{
    public class SponsorsLayout : AbsoluteLayout
    {
        private readonly ListView listView;

        public SponsorsLayout()
        {
            BackgroundColor = Colours.ModalBackgroundColour;

            var template = new DataTemplate(typeof(SponsorCell));
            // The binding path is the cell property's own name, so each Sponsor needs a property
            // with exactly that name for the binding to find a value.
            template.SetBinding(SponsorCell.ImageSourceProperty, SponsorCell.ImageSourceProperty.PropertyName);
            template.SetBinding(SponsorCell.NameProperty, SponsorCell.NameProperty.PropertyName);
            template.SetBinding(SponsorCell.DescriptionProperty, SponsorCell.DescriptionProperty.PropertyName);
            template.SetBinding(SponsorCell.UrlProperty, SponsorCell.UrlProperty.PropertyName);

            // RetainElement builds a separate cell for each item instead of reusing cells while
            // scrolling.
            listView = new ListView(ListViewCachingStrategy.RetainElement)
            {
                ItemTemplate = template,
                ItemsSource = Sponsors.List,
                RowHeight = 100,
                Margin = new Thickness(0, 0, 0, 5),
                SeparatorVisibility = SeparatorVisibility.None
            };

            Children.Add(listView);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // After the base layout pass, the list is pinned to the origin at the full width and
            // height given, so it always covers the whole layout.
            SetLayoutBounds(listView, new Rectangle(0, 0, width, height));
        }
    }
}
