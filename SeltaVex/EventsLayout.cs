/*
 * Fills its whole area with a ListView that shows one SmallEventCell row for each MarathonType
 * value, in ascending enum value order. Row taps are passed on through its own ItemSelected event.
 * After every tap the list's selection is cleared, so the same row can be chosen again.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public class EventsLayout : AbsoluteLayout
    {
        readonly ListView listView;

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        public EventsLayout()
        {
            var template = new DataTemplate(typeof(SmallEventCell));

            listView = new ListView(ListViewCachingStrategy.RecycleElement);
            listView.SeparatorVisibility = SeparatorVisibility.None;
            listView.Margin = new Thickness(0);
            listView.ItemTemplate = template;
            listView.ItemsSource = Enum.GetValues(typeof(MarathonType));
            listView.ItemSelected += OnItemSelected;

            Children.Add (listView);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren (x, y, width, height);

            SetLayoutBounds (listView, Bounds);

            // Each row takes a sixth of the height, with a minimum of 70. For example, a height of
            // 600 gives 100 and a height of 300 gives 70.
            listView.RowHeight = (int)Math.Max(height / 6, 70);
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                ItemSelected?.Invoke (sender, e);
            }

            // Setting the selection to null raises ItemSelected again with a null item, and the
            // check above keeps that event from being forwarded.
            listView.SelectedItem = null;
        }
    }
}
