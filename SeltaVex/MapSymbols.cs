/*
 * Holds the catalogue of map legend symbols, each pairing a location type with a display title, an
 * SVG source and a flag telling whether the icon is tinted. The static constructor builds the full
 * catalogue once. It then derives a filtered view holding only symbols whose type occurs among the
 * entries of MapLocations.List, in catalogue order. When the language changes, titles are
 * recomputed by type from the localized Strings and written back into both collections, which
 * raises replace notifications for bound views. Callers that reload locations must call Update and
 * then read FilteredList again, because Update swaps in a new collection.
 */
using System.Collections.ObjectModel;

namespace SeltaVex
{
    public static class MapSymbolExtensions
    {
        /// <summary>
        /// Sets the symbol's Title from the localized Strings resource matching its Type and
        /// returns the updated symbol for the caller to store. Types with no case here, such as
        /// WorldLoppet, Subaru and Unknown, keep whatever title they already had.
        /// </summary>
        public static MapSymbol UpdateLanguage(this MapSymbol symbol)
        {
            MapSymbol mapSymbol = symbol;

            // Each case reads the Strings property at call time, so the title reflects whatever
            // language is current when this runs.
            switch (mapSymbol.Type)
            {
                case MapLocationType.Parking:
                    mapSymbol.Title = Strings.Parking;
                    break;
                case MapLocationType.Info:
                    mapSymbol.Title = Strings.Info;
                    break;
                case MapLocationType.ChangingRoom:
                    mapSymbol.Title = Strings.ChangingRoom;
                    break;
                case MapLocationType.Luggage:
                    mapSymbol.Title = Strings.Luggage;
                    break;
                case MapLocationType.Greasing:
                    mapSymbol.Title = Strings.Greasing;
                    break;
                case MapLocationType.Toilet:
                    mapSymbol.Title = Strings.Toilet;
                    break;
                case MapLocationType.Bus:
                    mapSymbol.Title = Strings.Bus;
                    break;
                case MapLocationType.Press:
                    mapSymbol.Title = Strings.Press;
                    break;
                case MapLocationType.Team:
                    mapSymbol.Title = Strings.Team;
                    break;
                case MapLocationType.Medical:
                    mapSymbol.Title = Strings.Medical;
                    break;
                case MapLocationType.Food:
                    mapSymbol.Title = Strings.Food;
                    break;
                case MapLocationType.Shops:
                    mapSymbol.Title = Strings.Shops;
                    break;
                case MapLocationType.SkiStorage:
                    mapSymbol.Title = Strings.SkiStorage;
                    break;
                case MapLocationType.Results:
                    mapSymbol.Title = Strings.Results;
                    break;
                case MapLocationType.ParkinglotPress:
                    mapSymbol.Title = Strings.ParkinglotPress;
                    break;
                case MapLocationType.LostAndFound:
                    mapSymbol.Title = Strings.LostAndFound;
                    break;
                case MapLocationType.Protocol:
                    mapSymbol.Title = Strings.Protocol;
                    break;
                case MapLocationType.Washing:
                    mapSymbol.Title = Strings.Washing;
                    break;
                case MapLocationType.Start:
                    mapSymbol.Title = Strings.Start;
                    break;
                case MapLocationType.Entrance:
                    mapSymbol.Title = Strings.Entrance;
                    break;
                case MapLocationType.StartNumbers:
                    mapSymbol.Title = Strings.StartNumbers;
                    break;
                case MapLocationType.Finish:
                    mapSymbol.Title = Strings.Finish;
                    break;
                case MapLocationType.Drink:
                    mapSymbol.Title = Strings.Drink;
                    break;
                case MapLocationType.Tourism:
                    mapSymbol.Title = Strings.Tourism;
                    break;
                case MapLocationType.Petrol:
                    mapSymbol.Title = Strings.Petrol;
                    break;
                case MapLocationType.Diplomas:
                    mapSymbol.Title = Strings.Diplomas;
                    break;
                // Awards is the one type whose title comes from a differently named resource,
                // Strings.Rewards, which is also the title the catalogue gives it.
                case MapLocationType.Awards:
                    mapSymbol.Title = Strings.Rewards;
                    break;
                case MapLocationType.FootPath:
                    mapSymbol.Title = Strings.FootPath;
                    break;
                case MapLocationType.BicycleMechanic:
                    mapSymbol.Title = Strings.BicycleMechanic;
                    break;
                case MapLocationType.BicycleWash:
                    mapSymbol.Title = Strings.BicycleWash;
                    break;
                case MapLocationType.TrashStart:
                    mapSymbol.Title = Strings.TrashStart;
                    break;
                case MapLocationType.TrashEnd:
                    mapSymbol.Title = Strings.TrashEnd;
                    break;
                case MapLocationType.SpectatingArea:
                    mapSymbol.Title = Strings.SpectatingArea;
                    break;
                case MapLocationType.BikeStorage:
                    mapSymbol.Title = Strings.BikeStorage;
                    break;
            }

            return mapSymbol;
        }
    }
    public static class MapSymbols
    {
        /// <summary>
        /// The complete catalogue, filled once by the static constructor; its order decides the
        /// order of FilteredList.
        /// </summary>
        private static readonly ObservableCollection<MapSymbol> List;

        /// <summary>
        /// The subset of List whose types are present in MapLocations.List. Every Update call
        /// rebuilds it as a new instance, so code that keeps the old reference does not see later
        /// rebuilds.
        /// </summary>
        public static ObservableCollection<MapSymbol> FilteredList;

        /// <summary>
        /// Runs on first use of MapSymbols and reads MapLocations.List at that moment. If no
        /// locations are loaded yet, FilteredList starts empty until Update is called again.
        /// </summary>
        static MapSymbols()
        {
            List = new ObservableCollection<MapSymbol>();

            // Localized entries take their first title from Strings in the language active when
            // this constructor runs; UpdateLanguage refreshes them later.
            MapSymbol parking = new MapSymbol
            {
                Title = Strings.Parking,
                SvgSource = "ic_local_parking_white",
                ShouldTint = true,
                Type = MapLocationType.Parking
            };
            MapSymbol info = new MapSymbol
            {
                Title = Strings.Info,
                SvgSource = "ic_info_white",
                ShouldTint = true,
                Type = MapLocationType.Info
            };
            MapSymbol changingRoom = new MapSymbol
            {
                Title = Strings.ChangingRoom,
                SvgSource = "ic_changing_room_white",
                ShouldTint = true,
                Type = MapLocationType.ChangingRoom
            };
            MapSymbol luggage = new MapSymbol
            {
                Title = Strings.Luggage,
                SvgSource = "ic_luggage_white",
                ShouldTint = true,
                Type = MapLocationType.Luggage
            };
            // This entry and the Subaru one set ShouldTint to false, so their icons keep their own
            // colours; every other entry is tinted.
            MapSymbol greasing = new MapSymbol
            {
                Title = Strings.Greasing,
                SvgSource = "toko_icon_yellow",
                ShouldTint = false,
                Type = MapLocationType.Greasing
            };
            MapSymbol toilet = new MapSymbol
            {
                Title = Strings.Toilet,
                SvgSource = "ic_wc_white",
                ShouldTint = true,
                Type = MapLocationType.Toilet
            };
            MapSymbol bus = new MapSymbol
            {
                Title = Strings.Bus,
                SvgSource = "ic_directions_bus_white",
                ShouldTint = true,
                Type = MapLocationType.Bus
            };
            MapSymbol press = new MapSymbol
            {
                Title = Strings.Press,
                SvgSource = "ic_press_white",
                ShouldTint = true,
                Type = MapLocationType.Press
            };
            MapSymbol team = new MapSymbol
            {
                Title = Strings.Team,
                SvgSource = "ic_people_white",
                ShouldTint = true,
                Type = MapLocationType.Team
            };
            MapSymbol medical = new MapSymbol
            {
                Title = Strings.Medical,
                SvgSource = "ic_local_hospital_white",
                ShouldTint = true,
                Type = MapLocationType.Medical
            };
            MapSymbol food = new MapSymbol
            {
                Title = Strings.Food,
                SvgSource = "ic_restaurant_white",
                ShouldTint = true,
                Type = MapLocationType.Food
            };
            MapSymbol shops = new MapSymbol
            {
                Title = Strings.Shops,
                SvgSource = "ic_shopping_white",
                ShouldTint = true,
                Type = MapLocationType.Shops
            };
            MapSymbol skiStorage = new MapSymbol
            {
                Title = Strings.SkiStorage,
                SvgSource = "ic_ski_storage_white",
                ShouldTint = true,
                Type = MapLocationType.SkiStorage
            };
            MapSymbol results = new MapSymbol
            {
                Title = Strings.Results,
                SvgSource = "ic_results_white",
                ShouldTint = true,
                Type = MapLocationType.Results
            };
            MapSymbol parkinglotPress = new MapSymbol
            {
                Title = Strings.ParkinglotPress,
                SvgSource = "ic_press_parking",
                ShouldTint = true,
                Type = MapLocationType.ParkinglotPress
            };
            MapSymbol lostandfound = new MapSymbol
            {
                Title = Strings.LostAndFound,
                SvgSource = "ic_lost_and_found_white",
                ShouldTint = true,
                Type = MapLocationType.LostAndFound
            };
            MapSymbol protocol = new MapSymbol
            {
                Title = Strings.Protocol,
                SvgSource = "ic_protocol_white",
                ShouldTint = true,
                Type = MapLocationType.Protocol
            };
            MapSymbol washing = new MapSymbol
            {
                Title = Strings.Washing,
                SvgSource = "ic_washing_room_white",
                ShouldTint = true,
                Type = MapLocationType.Washing
            };
            MapSymbol startNumbers = new MapSymbol
            {
                Title = Strings.StartNumbers,
                SvgSource = "ic_start_numbers_white",
                ShouldTint = true,
                Type = MapLocationType.StartNumbers
            };
            MapSymbol drink = new MapSymbol
            {
                Title = Strings.Drink,
                SvgSource = "ic_drink_white",
                ShouldTint = true,
                Type = MapLocationType.Drink
            };
            MapSymbol tourism = new MapSymbol
            {
                Title = Strings.Tourism,
                SvgSource = "ic_tourism_white",
                ShouldTint = true,
                Type = MapLocationType.Tourism
            };
            MapSymbol petrol = new MapSymbol
            {
                Title = Strings.Petrol,
                SvgSource = "ic_petrol_white",
                ShouldTint = true,
                Type = MapLocationType.Petrol
            };
            MapSymbol diplomas = new MapSymbol
            {
                Title = Strings.Diplomas,
                SvgSource = "ic_diploma_white",
                ShouldTint = true,
                Type = MapLocationType.Diplomas
            };
            MapSymbol rewards = new MapSymbol
            {
                Title = Strings.Rewards,
                SvgSource = "ic_rewards_white",
                ShouldTint = true,
                Type = MapLocationType.Awards
            };
            MapSymbol footpath = new MapSymbol
            {
                Title = Strings.FootPath,
                SvgSource = "ic_walk",
                ShouldTint = true,
                Type = MapLocationType.FootPath
            };
            // WorldLoppet, Subaru and Unknown use literal titles, and UpdateLanguage has no case
            // for them, so these titles stay the same in every language.
            MapSymbol worldLoppet = new MapSymbol
            {
                Title = "Worldloppet",
                SvgSource = "map_icon_wl",
                ShouldTint = true,
                Type = MapLocationType.WorldLoppet
            };
            MapSymbol bicycleMechanic = new MapSymbol
            {
                Title = Strings.BicycleMechanic,
                SvgSource = "ic_bicycle_mechanic",
                ShouldTint = true,
                Type = MapLocationType.BicycleMechanic
            };
            MapSymbol bicycleWash = new MapSymbol
            {
                Title = Strings.BicycleWash,
                SvgSource = "ic_bicycle_wash",
                ShouldTint = true,
                Type = MapLocationType.BicycleWash
            };
            MapSymbol trashStart = new MapSymbol
            {
                Title = Strings.TrashStart,
                SvgSource = "ic_trash_start",
                ShouldTint = true,
                Type = MapLocationType.TrashStart
            };
            MapSymbol trashEnd = new MapSymbol
            {
                Title = Strings.TrashEnd,
                SvgSource = "ic_trash_end",
                ShouldTint = true,
                Type = MapLocationType.TrashEnd
            };
            MapSymbol viewingSpot = new MapSymbol
            {
                Title = Strings.SpectatingArea,
                SvgSource = "ic_spectating_area",
                ShouldTint = true,
                Type = MapLocationType.SpectatingArea
            };
            MapSymbol bikeStorage = new MapSymbol
            {
                Title = Strings.BikeStorage,
                SvgSource = "ic_bike_storage",
                ShouldTint = true,
                Type = MapLocationType.BikeStorage
            };
            MapSymbol subaru = new MapSymbol
            {
                Title = "Subaru",
                SvgSource = "map_icon_subaru",
                ShouldTint = false,
                Type = MapLocationType.Subaru
            };
            // This entry reuses the WorldLoppet icon and stays in List so the catalogue covers the
            // Unknown type.
            MapSymbol unknown = new MapSymbol
            {
                Title = "Uknown",
                SvgSource = "map_icon_wl",
                ShouldTint = true,
                Type = MapLocationType.Unknown
            };

            // Insertion order is display order. With locations of types Toilet and Parking,
            // FilteredList becomes [parking, toilet] because parking is added first here.
            List.Add(parking);
            List.Add(info);
            List.Add(changingRoom);
            List.Add(luggage);
            List.Add(greasing);
            List.Add(toilet);
            List.Add(bus);
            List.Add(press);
            List.Add(team);
            List.Add(medical);
            List.Add(food);
            List.Add(shops);
            List.Add(skiStorage);
            List.Add(results);
            List.Add(parkinglotPress);
            List.Add(lostandfound);
            List.Add(protocol);
            List.Add(washing);
            List.Add(startNumbers);
            List.Add(drink);
            List.Add(tourism);
            List.Add(petrol);
            List.Add(diplomas);
            List.Add(rewards);
            List.Add(footpath);
            List.Add(worldLoppet);
            List.Add(bicycleMechanic);
            List.Add(bicycleWash);
            List.Add(trashStart);
            List.Add(trashEnd);
            List.Add(viewingSpot);
            List.Add(bikeStorage);
            List.Add(subaru);
            List.Add(unknown);

            // Derives the filtered view right away, so FilteredList is never null once the class
            // is initialized.
            Update();
        }

        /// <summary>
        /// Rebuilds FilteredList by checking each catalogue symbol against the loaded locations.
        /// The outer loop over List sets the result order, and the work grows with catalogue size
        /// times location count.
        /// </summary>
        public static void Update()
        {
            FilteredList = new ObservableCollection<MapSymbol>();

            foreach (MapSymbol symbol in List)
            {
                // Unknown is excluded up front, so it never reaches FilteredList even when
                // locations of that type exist.
                if (symbol.Type != MapLocationType.Unknown)
                {
                    // Looks for at least one location of the same type.
                    foreach (MapLocation location in MapLocations.List)
                    {
                        if (location.Type == symbol.Type)
                        {
                            // With only a default branch, every symbol whose type matched is
                            // added.
                            switch (symbol.Type)
                            {
                                default:
                                    FilteredList.Add(symbol);
                                    break;
                            }

                            // Leaves the location loop on the first match, so each symbol is added
                            // at most once even when several locations share its type.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes titles after a language switch. Each collection is walked separately, so each
        /// raises its own replace notifications for the views bound to it.
        /// </summary>
        public static void UpdateLanguage()
        {
            for (int i = 0; i < List.Count; i++)
            {
                // Assigning through the indexer stores the returned symbol and makes
                // ObservableCollection raise a Replace change for that position.
                List[i] = List[i].UpdateLanguage();
            }

            // FilteredList is walked over its own count, which is at most the catalogue size, and
            // its entries get the same type-based titles.
            for (int i = 0; i < FilteredList.Count; i++)
            {
                FilteredList[i] = FilteredList[i].UpdateLanguage();
            }
        }
    }
}
