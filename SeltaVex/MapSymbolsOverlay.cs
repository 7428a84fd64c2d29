/*
 * A panel inset from the screen edges, holding a header label and a list of map symbols from
 * MapSymbols.FilteredList drawn with MapSymbolCell. Tapping a row flips that symbol's Selected
 * flag and writes the symbol back into the list. The list selection is then cleared, so the same
 * row can be tapped again.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
	public class MapSymbolsOverlay : AbsoluteLayout
	{
		private readonly Label headerLabel;
		private readonly ListView listView;

		private readonly AbsoluteLayout listContainer;
		private readonly AbsoluteLayout container;
		private readonly AbsoluteLayout headerContainer;

		public MapSymbolsOverlay ()
		{
			this.BackgroundColor = Colours.OverlayBackgroundColour;
			this.container = new AbsoluteLayout ();
			this.container.BackgroundColor = Colours.ModalBackgroundColour;

			// Each binding path is the cell property's own name, so every cell reads the member of
			// the same name on its MapSymbol.
			var template = new DataTemplate (typeof(MapSymbolCell));

			template.SetBinding (MapSymbolCell.IconProperty, MapSymbolCell.IconProperty.PropertyName);
			template.SetBinding (MapSymbolCell.TextProperty, MapSymbolCell.TextProperty.PropertyName);
			template.SetBinding (MapSymbolCell.SelectedProperty, MapSymbolCell.SelectedProperty.PropertyName);
			template.SetBinding (MapSymbolCell.TintProperty, MapSymbolCell.TintProperty.PropertyName);

			this.headerContainer = new AbsoluteLayout ();
			this.headerContainer.BackgroundColor = Colours.ActionBarColour;

			this.headerLabel = new Label ();
			this.headerLabel.TextColor = Color.White;
			this.headerLabel.Text = Strings.PickDisplayItems;
			this.headerLabel.VerticalTextAlignment = TextAlignment.Center;
			this.headerLabel.HorizontalTextAlignment = TextAlignment.Start;

			this.listContainer = new AbsoluteLayout ();
			this.listContainer.Padding = new Thickness (0, 0, 0, 0);
			this.listContainer.BackgroundColor = Color.Transparent;
			this.listContainer.IsClippedToBounds = true;

			// If a type initializer throws while the list is set up, its inner exception is
			// rethrown so that the caller sees the underlying cause.
			try {
				// RetainElement creates a cell for every item instead of reusing cells.
				this.listView = new ListView (ListViewCachingStrategy.RetainElement);

				this.listView.SeparatorVisibility = SeparatorVisibility.None;
				this.listView.BackgroundColor = Color.Transparent;
				this.listView.RowHeight = Sizes.Dp.ListCellHeight;

				this.listView.ItemTemplate = template;
				this.listView.ItemsSource = MapSymbols.FilteredList;

				this.listView.ItemSelected += this.OnItemSelected;
			} catch (TypeInitializationException ex) {
				throw ex.InnerException;
			}

			this.headerContainer.Children.Add (this.headerLabel);
			this.listContainer.Children.Add (this.listView);

			this.container.Children.Add (this.headerContainer);
			this.container.Children.Add (this.listContainer);

			this.Children.Add (this.container);
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);

			// The panel is inset by 10 on every side; for example, a 360 by 640 overlay gives a
			// 340 by 620 panel at (10,10).
			int containerOffset = 10;

			AbsoluteLayout.SetLayoutBounds (this.container, new Rectangle (containerOffset, containerOffset, width - 2 * containerOffset, height - 2 * containerOffset));

			// The header is 48 high, its label is inset 16 on each side, and the list takes the
			// rest of the panel; with 620 of height that leaves 572. These values read Bounds from
			// the earlier pass.
			AbsoluteLayout.SetLayoutBounds (this.headerContainer, new Rectangle (0, 0, this.container.Bounds.Width, 48));
			AbsoluteLayout.SetLayoutBounds (this.headerLabel, new Rectangle (16, 0, this.headerContainer.Bounds.Width - 32, this.headerContainer.Bounds.Height));
			AbsoluteLayout.SetLayoutBounds (this.listContainer, new Rectangle (0, this.headerLabel.Bounds.Bottom, this.container.Bounds.Width, this.container.Bounds.Height - this.headerContainer.Bounds.Height));
			AbsoluteLayout.SetLayoutBounds (this.listView, new Rectangle (0, 0, this.listContainer.Bounds.Width, this.listContainer.Bounds.Height));
		}

		private void OnItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
			if (e.SelectedItem is MapSymbol) {
				// For a standard list, IndexOf uses MapSymbol.Equals, which compares only Type, so
				// the first symbol with the tapped symbol's type is the one toggled.
				var originalSymbol = MapSymbols.FilteredList [MapSymbols.FilteredList.IndexOf ((MapSymbol)e.SelectedItem)];

				originalSymbol.Selected = !originalSymbol.Selected;

				// The symbol is written back into the first slot with the same Type, which is the
				// slot it was found in; the loop stops there.
				for (int i = 0; i < MapSymbols.FilteredList.Count; i++) {
					if (MapSymbols.FilteredList [i].Type == originalSymbol.Type) {
						MapSymbols.FilteredList [i] = originalSymbol;
						break;
					}
				}
			}

			// Clearing the selection raises ItemSelected again with a null item, which the type
			// check above ignores.
			this.listView.SelectedItem = null;
		}
	}
}
