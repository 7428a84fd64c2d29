/*
 * A semi-transparent overlay with a search bar above a participant list and a centred loading
 * indicator. UpdateList stores its own copy of the participants in source and shows them. Typing
 * in the search bar swaps ItemsSource for a filtered view of that copy. Tapped rows are forwarded
 * through ItemSelected, and the selection is then cleared.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace SeltaVex
{
    public class ParticipantsOverlay : AbsoluteLayout
    {
        public ActivityIndicator Loader;

        List<Participant> source;

        readonly ListView listView;
        readonly SearchBar searchBar;
        readonly AbsoluteLayout listContainer;
        readonly AbsoluteLayout searchBarContainer;

        public event System.EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        public ParticipantsOverlay()
        {
            // Integer RGBA components are on a 0-255 scale, so alpha 100 gives black at about 39%
            // opacity.
            BackgroundColor = Color.FromRgba(0, 0, 0, 100);

            source = new List<Participant>();

            // Each SmallParticipantCell property is bound to a path equal to its own PropertyName,
            // so list items must expose properties with those same names.
            var cellTemplate = new DataTemplate(typeof(SmallParticipantCell));
            cellTemplate.SetBinding(SmallParticipantCell.ParticipantNameProperty, SmallParticipantCell.ParticipantNameProperty.PropertyName);
            cellTemplate.SetBinding(SmallParticipantCell.ParticipantNumberProperty, SmallParticipantCell.ParticipantNumberProperty.PropertyName);
            cellTemplate.SetBinding(SmallParticipantCell.ParticipantCountryProperty, SmallParticipantCell.ParticipantCountryProperty.PropertyName);
            cellTemplate.SetBinding(SmallParticipantCell.ParticipantDistanceProperty, SmallParticipantCell.ParticipantDistanceProperty.PropertyName);

            searchBar = new SearchBar { BackgroundColor = Color.Transparent, HeightRequest = 45 };

            searchBarContainer = new AbsoluteLayout { Padding = new Thickness(0), BackgroundColor = Color.White, HeightRequest = 45 };
            searchBar.TextChanged += FilterList;

            listContainer = new AbsoluteLayout { Padding = new Thickness(0), BackgroundColor = Color.Transparent, IsClippedToBounds = true };
            // RecycleElement reuses cells and feeds them new values through the template bindings;
            // rows have a fixed height of 62.
            listView = new ListView(ListViewCachingStrategy.RecycleElement) { SeparatorVisibility = SeparatorVisibility.None, BackgroundColor = Color.Transparent, RowHeight = 62, ItemTemplate = cellTemplate };
            listView.ItemSelected += OnItemSelected;

            Loader = new ActivityIndicator { IsEnabled = true };

            listContainer.Children.Add(listView);

            searchBarContainer.Children.Add(searchBar);

            Children.Add(searchBarContainer);
            Children.Add(listContainer);
            Children.Add(Loader);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            var margin = 10;

            AbsoluteLayout.SetLayoutBounds(searchBarContainer, new Rectangle(0, 0, width, searchBar.Height));
            AbsoluteLayout.SetLayoutBounds(searchBar, new Rectangle(0, 0, searchBarContainer.Bounds.Width, searchBarContainer.Bounds.Height));
            // Example: width 400, height 800 and a 45-high search bar give a list area of (10, 55,
            // 380, 735), and the loader becomes a 40-unit square at (180, 380).
            AbsoluteLayout.SetLayoutBounds(listContainer, new Rectangle(margin, searchBar.Bounds.Bottom + margin, width - margin * 2, height - searchBar.Bounds.Bottom - 2 * margin));
            AbsoluteLayout.SetLayoutBounds(listView, new Rectangle(0, 0, listContainer.Bounds.Width, listContainer.Bounds.Height));

            var size = width * 0.1;

            AbsoluteLayout.SetLayoutBounds(Loader, new Rectangle((width - size) * 0.5, (height - size) * 0.5, size, size));
        }

        public void UpdateList(List<Participant> participants)
        {
            // source is refilled rather than replaced, so FilterList always works on the same list
            // object.
            source.Clear();

            source.AddRange(participants);

            // Setting ItemsSource to null first makes the ListView reload even when the same list
            // reference is passed in again.
            listView.ItemsSource = null;
            listView.ItemsSource = participants;
        }

        public void UpdateStrings()
        {
            searchBar.Placeholder = Strings.Search;
        }

        void FilterList(object sender, TextChangedEventArgs e)
        {
            // Null or empty search text restores the full stored list.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                listView.ItemsSource = source;
                return;
            }

            // Case-insensitive substring match on FormattedName, done by upper-casing both sides,
            // so "mar" matches "Maria". The result is a lazy query over source, evaluated when the
            // ListView enumerates it.
            listView.ItemsSource = source.Where(participant => participant.FormattedName.ToUpper().Contains(e.NewTextValue.ToUpper()));
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below fires ItemSelected again with a null item; this check
            // stops that second event from being forwarded.
            if (e.SelectedItem != null)
            {
                ItemSelected?.Invoke(sender, e);
            }

            // Deselects the row so it does not stay highlighted, and so tapping the same row again
            // raises a new selection.
            listView.SelectedItem = null;
        }
    }
}
