/*
 * Shows participants in a searchable list, with a centred loading indicator on top. The search bar
 * filters the shared Participants.List by name as the text changes, and UpdateList replaces the
 * shown items. Row selections are passed on through ItemSelected. Layout is fixed by hand: the
 * stacked search bar and list fill the view, and the loader sits in the middle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace SeltaVex
{
    public class ParticipantsLayout : AbsoluteLayout
    {
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        public ActivityIndicator Loader;

        readonly ListView listView;
        readonly SearchBar searchBar;
        readonly StackLayout container;
        readonly AbsoluteLayout searchBarContainer;

        public ParticipantsLayout()
        {
            // Each binding uses the bindable property's own name as the path, so the bound items
            // need members with those names.
            var cell = new DataTemplate(typeof(ParticipantCell));
            cell.SetBinding(ParticipantCell.ParticipantNameProperty, ParticipantCell.ParticipantNameProperty.PropertyName);
            cell.SetBinding(ParticipantCell.ParticipantNumberProperty, ParticipantCell.ParticipantNumberProperty.PropertyName);
            cell.SetBinding(ParticipantCell.ParticipantCountryProperty, ParticipantCell.ParticipantCountryProperty.PropertyName);
            cell.SetBinding(ParticipantCell.ParticipantDistanceProperty, ParticipantCell.ParticipantDistanceProperty.PropertyName);

            BackgroundColor = Color.White;

            searchBarContainer = new AbsoluteLayout();
            searchBarContainer.Padding = new Thickness(0);
            searchBarContainer.BackgroundColor = Color.White;
            searchBarContainer.HeightRequest = 45;

            searchBar = new SearchBar()
            {
                BackgroundColor = Color.Transparent,
                HeightRequest = 45,
            };

            searchBar.TextChanged += FilterList;

            // RecycleElement reuses cell objects while scrolling, so ParticipantCell must show
            // whatever its bound properties currently hold.
            listView = new ListView(ListViewCachingStrategy.RecycleElement);
            listView.RowHeight = Sizes.Dp.ParticipantListHeight;
            listView.Margin = new Thickness(10, 0, 10, 0);
            listView.ItemTemplate = cell;
            listView.ItemSelected += OnItemSelected;
            listView.SeparatorVisibility = SeparatorVisibility.None;

            searchBarContainer.Children.Add(searchBar);

            Loader = new ActivityIndicator();
            Loader.Color = Colours.ActionBarColour;
            Loader.IsEnabled = false;

            container = new StackLayout();
            container.Children.Add(searchBarContainer);
            container.Children.Add(listView);

            Children.Add(container);
            Children.Add(Loader);
        }

        public void UpdateList(List<Participant> participants)
        {
            // Clearing first means that passing the same list instance again still counts as a
            // change, so the rows are rebuilt.
            listView.ItemsSource = null;

            listView.ItemsSource = participants;
        }

        public void UpdateStrings()
        {
            searchBar.Placeholder = Strings.Search;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // The search bar takes the size searchBarContainer had after its last layout; both
            // request a height of 45.
            AbsoluteLayout.SetLayoutBounds(searchBar, new Rectangle(0, 0, searchBarContainer.Bounds.Width, searchBarContainer.Bounds.Height));
            AbsoluteLayout.SetLayoutBounds(container, Bounds);

            // The loader is 10% of the width and centred: width 400 and height 800 give a 40
            // square at 180, 380.
            var loaderSize = width * 0.1;

            AbsoluteLayout.SetLayoutBounds(Loader, new Rectangle((width - loaderSize) * 0.5, (height - loaderSize) * 0.5, loaderSize, loaderSize));
        }

        void FilterList(object sender, TextChangedEventArgs e)
        {
            // An empty or cleared search shows all of Participants.List, not the list last passed
            // to UpdateList.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                listView.ItemsSource = Participants.List;
                return;
            }

            // Upper-casing both sides makes the match case-insensitive, e.g. "ann" matches
            // "Joanna"; the Where query is lazy and is evaluated when the list enumerates it.
            listView.ItemsSource = Participants.List.Where(participant => participant.FormattedName.ToUpper().Contains(e.NewTextValue.ToUpper()));
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Forwards the ListView's own sender and arguments; nothing happens when no handler is
            // attached.
            if (ItemSelected != null)
            {
                ItemSelected(sender, e);
            }
        }
    }
}
