/*
 * Shows the shared Directions.List as a full-size list of DirectionsCell rows. Real row taps are
 * re-raised through ItemSelected, and the selection is cleared afterwards. UpdateList rebinds the
 * list when the data changes.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
	public class DirectionsLayout : AbsoluteLayout
	{
		readonly ListView listView;

		public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;


		public DirectionsLayout()
		{
			var cellTemplate = new DataTemplate(typeof(DirectionsCell));
			cellTemplate.SetBinding(DirectionsCell.SvgsProperty, DirectionsCell.SvgsProperty.PropertyName);
			cellTemplate.SetBinding(DirectionsCell.LocationProperty, DirectionsCell.LocationProperty.PropertyName);

			listView = new ListView(ListViewCachingStrategy.RecycleElement)
			{
				SeparatorVisibility = SeparatorVisibility.None,
				RowHeight = Sizes.Dp.ListCellHeight,
				Margin = new Thickness(0),
				ItemTemplate = cellTemplate,
				ItemsSource = Directions.List
			};
			listView.ItemSelected += OnItemSelected;

			listView.BackgroundColor = Colours.ModalBackgroundColour;
				
			Children.Add(listView);
		}

		public void UpdateList()
		{
			// Clearing to null first makes the ListView rebuild its rows even when Directions.List
			// is still the same instance as before.
			listView.ItemsSource = null;
			listView.ItemsSource = Directions.List;
		}

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);
			SetLayoutBounds(listView, new Rectangle(0, 0, width, height));
		}


		void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			if (e.SelectedItem != null)
				ItemSelected?.Invoke(sender, e);
			// Clearing the selection lets the same row be tapped again. This clear raises
			// ItemSelected once more with a null item, which the check above filters out.
			listView.SelectedItem = null;
		}
	}
}
