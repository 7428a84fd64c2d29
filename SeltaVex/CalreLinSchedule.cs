/*
 * Holds a three-day event programme as a tree of days, events and items, built entirely from
 * literals in one of two languages. The constructor reads the global language setting once and
 * fills Days through LoadEstonian or LoadEnglish. LoadLanguage lets a caller switch languages
 * later. Both loaders first clear the same Days list and then append three days, so a reload
 * replaces the content instead of adding to it, and anyone holding a reference to Days sees the
 * new content. The two languages are not item-for-item copies: event grouping and item counts
 * differ, so a position in one language cannot be mapped onto the other.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Implements ISchedule by exposing a single list. No field records which language is loaded;
    /// that can only be inferred from the content of Days.
    /// </summary>
    public class CalreLinSchedule : ISchedule
    {
        /// <summary>
        /// The property is get-only, so the list instance is fixed at construction and the loaders
        /// change its contents, never the reference. Because it is a plain List, outside code can
        /// also add or remove days, and the next load discards those changes through Clear.
        /// </summary>
        public List<ScheduleDay> Days { get; }

        /// <summary>
        /// Reads Language.SelectedLanguage only here, at construction. Changing that setting
        /// afterwards does not reload this object unless LoadLanguage is called.
        /// </summary>
        public CalreLinSchedule()
        {
            // The list must exist before loading, because both loaders call Clear and Add on it
            // and would throw NullReferenceException on a null list.
            Days = new List<ScheduleDay>();

            // If the setting is neither Est nor Eng, neither branch runs and Days stays an empty
            // list rather than null, so consumers get zero days instead of an exception.
            if (Language.SelectedLanguage == LanguageValue.Est)
            {
                // The list was just created, so the Clear at the top of LoadEstonian has nothing
                // to remove on this path.
                LoadEstonian();
            }
            else if(Language.SelectedLanguage == LanguageValue.Eng)
            {
                // Mirrors the Estonian branch; an English load also starts from an empty list
                // here.
                LoadEnglish();
            }
        }

        /// <summary>
        /// Switches the content to the given language without touching Language.SelectedLanguage,
        /// so the global setting and this schedule can disagree unless the caller updates both.
        /// Repeated calls with the same value rebuild identical content, and each call allocates
        /// new day, event and item objects.
        /// </summary>
        public void LoadLanguage(LanguageValue value)
        {
            // Uses the same dispatch as the constructor but is driven by the argument. An
            // unrecognised value leaves Days unchanged and keeps whatever language was loaded
            // before, whereas the constructor would leave the list empty.
            if(value == LanguageValue.Est)
            {
                // Replaces the current content in place. The loader's own Clear keeps the days
                // from being added a second time.
                LoadEstonian();
            }
            else if(value == LanguageValue.Eng)
            {
                // Same in-place replacement, with the English literals.
                LoadEnglish();
            }
        }

        /// <summary>
        /// Rebuilds Days with the Estonian programme: three days in calendar order, each a
        /// ScheduleDay whose Events list groups ScheduleItem entries. The method is public, so it
        /// can also be called directly instead of through LoadLanguage, with the same result.
        /// </summary>
        public void LoadEstonian()
        {
            // Clearing first stops repeated loads or a language switch from stacking a second copy
            // of the days. Without it, switching once would leave six days instead of three.
            Days.Clear();
            // The first day has an untitled event carrying a bold heading and two registration
            // windows, followed by a titled event with two starts. Items with both StartTime and
            // EndTime describe a span, for example 17:00 to 19:00 for the first window. Items with
            // StartTime alone describe a single moment.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 5, 10),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // Items keep the order in which they are written here and nothing sorts
                        // them, so the heading has to be written first to sit at index 0.
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // A heading-style entry sets BoldDescription and no times. In both
                                // loaders, every bold item is written without times.
                                Description = "Tartus Tähtvere Spordipargis",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Registreerimine ja stardinumbrite väljastamine Heateo jooksule",
                                StartTime = new DateTime(2019, 5, 10, 17, 0, 00),
                                EndTime = new DateTime(2019, 5, 10, 19, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Registreerimine ja stardinumbrite väljastamine TILLUjooksule ja MINImaratonile",
                                StartTime = new DateTime(2019, 5, 10, 17, 0, 00),
                                EndTime = new DateTime(2019, 5, 10, 20, 0, 00)
                            },
                        }
                    },
                    new ScheduleEvent
                    {
                        Title = "Heateo jooks",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // Each start is a single moment with no EndTime. The second start
                                // is 15 minutes after the first: 19:00, then 19:15.
                                Description = "Jooksjate start 4,5 km",
                                StartTime = new DateTime(2019, 5, 10, 19, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Kepikõnni start 4,5 km",
                                StartTime = new DateTime(2019, 5, 10, 19, 15, 00)
                            }
                        }
                    }
                }
            });

            // On the second day, the Estonian version uses three events: an untitled block, then
            // two titled events that each hold one set of age-group starts. The English loader
            // puts both sets into one event, so this day has 3 events here and 2 there.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 5, 11),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // This untitled block holds two bold headings around one timed span. The
                        // second heading therefore sits at the end of this event rather than at
                        // the top of the titled event that follows.
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // Descriptions are not limited to one line; the next entry embeds
                                // \n between its two parts.
                                Description = "Lõunakeskuse liuväljal (Ringtee 75, Tartu)",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Avatud on võistluskeskus Lõunakeskuse liuväljal:\nregistreerimine kella 17.00-ni  ja stardinumbrite väljastamine kella 19.00-ni, spordikaupade Expo",
                                StartTime = new DateTime(2018, 5, 6, 10, 0, 00),
                                EndTime = new DateTime(2018, 5, 6, 19, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Tartus Tähtvere Spordipargis",
                                BoldDescription = true
                            }
                        }
                    },
                    new ScheduleEvent
                    {
                        Title = "TILLUjooks",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // Entries starting with an asterisk have neither times nor the
                                // bold flag, and they split this event into two groups of starts.
                                // Items follow group order, not time order: the second group's
                                // 11:35 start comes after the first group's 11:40 start.
                                Description = "* Rajale lubatud ka lapse saatja"
                            },
                            new ScheduleItem
                            {
                                Description = "kuni 3-aastased 400 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 00, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "3-aastased 400 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 15, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "4-aastased 400 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 25, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "5-aastased 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "6-aastased 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 40, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "* Lapsed ilma saatjata"
                            },
                            new ScheduleItem
                            {
                                Description = "5-aastased 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 35, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "6-aastased 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 45, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "7-aastased 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 50, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Auhindade loosimine",
                                StartTime = new DateTime(2019, 5, 11, 12, 00, 00)
                            }
                        }
                    },
                    new ScheduleEvent
                    {
                        Title = "MINImaraton",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // Starts here are five minutes apart, from 12:00 to 12:20,
                                // followed by a final timed entry at 12:30. This event's first
                                // start, 12:00, is the same time as the last entry of the previous
                                // event, and nothing requires distinct times across events.
                                Description = "8-aastased 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 00, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "9-aastased 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 05, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "10-aastased 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 10, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "11-aastased 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 15, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "12 ja vanemad 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 20, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Auhindade loosimine ",
                                StartTime = new DateTime(2019, 5, 11, 12, 30, 00)
                            }
                        }
                    }
                }
            });

            // The third day has a single titled event that holds every item. Three bold entries
            // act as in-line headings that divide it into sections, so grouping depends only on
            // item position.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 5, 12),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // The title is set on the only event of this day, unlike the first two
                        // days, which begin with an untitled block.
                        Title = "37. CalreLin",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // Items are grouped by section, not sorted by time. The 24 km
                                // handout opening at 8:00 comes after the 42 km start at 9:30, and
                                // the section under the next bold heading restarts at 10:00. Two
                                // entries both start at 13:30, and nothing enforces unique or
                                // ascending times. The list holds 23 items, against 20 in the
                                // English version of this day.
                                Description = "Otepääl Tehvandi Spordikeskuse staadionil",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Stardimaterjalide väljastamine 42 km distantsile",
                                StartTime = new DateTime(2019, 5, 12, 8, 0, 00),
                                EndTime = new DateTime(2019, 5, 12, 9, 20, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "My Fitness soojendusvõimlemine",
                                StartTime = new DateTime(2019, 5, 12, 9, 20, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "42 km jooksu start",
                                StartTime = new DateTime(2019, 5, 12, 9, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Stardimaterjalide väljastamine 24 km distantsile",
                                StartTime = new DateTime(2019, 5, 12, 8, 0, 00),
                                EndTime = new DateTime(2019, 5, 12, 10, 50, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "My Fitness soojendusvõimlemine",
                                StartTime = new DateTime(2019, 5, 12, 10, 50, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "24 km jooksu ja kõnni start",
                                StartTime = new DateTime(2019, 5, 12, 11, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Otepää Lastejooks",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Kuni 5-aastased 250 m",
                                StartTime = new DateTime(2019, 5, 12, 10, 0, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "5-7-aastased 500 m",
                                StartTime = new DateTime(2019, 5, 12, 10, 10, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "8-aastased ja vanemad 500 m",
                                StartTime = new DateTime(2019, 5, 12, 10, 20, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Tartumaa Tervisespordikeskuses",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Stardimaterjalide väljastamine ning registreerimine 5 ja 10 km distantsile",
                                StartTime = new DateTime(2019, 5, 12, 11, 30, 00),
                                EndTime = new DateTime(2019, 5, 12, 12, 50, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "Elva lastejooks 500 m",
                                StartTime = new DateTime(2019, 5, 12, 11, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "24 km võitja finišis, lilleautasustamine",
                                StartTime = new DateTime(2019, 5, 12, 12, 10, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "42 km võitja finišis, lilleautasustamine ja pressikonverents võitjatega",
                                StartTime = new DateTime(2019, 5, 12, 12, 20, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "My Fitness soojendusvõimlemine",
                                StartTime = new DateTime(2019, 5, 12, 12, 50, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "10 km jooksu start",
                                StartTime = new DateTime(2019, 5, 12, 13, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "10 km kepikõndijate start",
                                StartTime = new DateTime(2019, 5, 12, 13, 15, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "5 km jooksu ja kõnni start",
                                StartTime = new DateTime(2019, 5, 12, 13, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Autasustamine 42 ja 24 km",
                                StartTime = new DateTime(2019, 5, 12, 13, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Vanusegruppide autasustamine",
                                StartTime = new DateTime(2019, 5, 12, 14, 00, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Finiš suletakse",
                                StartTime = new DateTime(2019, 5, 12, 16, 30, 00)
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilds Days with the English programme. It has the same three-day shape and clearing
        /// rule as LoadEstonian, but its event grouping and item lists are separate literals, so an
        /// edit to one language has to be repeated by hand in the other.
        /// </summary>
        public void LoadEnglish()
        {
            // As in the Estonian loader, clearing keeps a switch from leaving both languages' days
            // in the list, which would give six days instead of three.
            Days.Clear();
            // The first day follows the Estonian structure: one untitled event with a bold heading
            // and two registration spans, 17:00–19:00 and 17:00–20:00, then one titled event with
            // two starts.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 5, 10),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // Overlapping spans are allowed: both windows open at 17:00, and nothing
                        // checks that items are disjoint or that EndTime comes after StartTime.
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // A bold entry with no times, used as a heading as in the other
                                // loader.
                                Description = "In Tartu Tähtvere Sports Park",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Registration and handout of start materials for Charity Run",
                                StartTime = new DateTime(2019, 5, 10, 17, 0, 00),
                                EndTime = new DateTime(2019, 5, 10, 19, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Registration and handout of start materials for children's races",
                                StartTime = new DateTime(2019, 5, 10, 17, 0, 00),
                                EndTime = new DateTime(2019, 5, 10, 20, 0, 00)
                            },
                        }
                    },
                    new ScheduleEvent
                    {
                        Title = "Charity Run",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // Single-moment starts with only StartTime set; the second is at
                                // 19:15, 15 minutes after the first.
                                Description = "Start for runners 4,5 km",
                                StartTime = new DateTime(2019, 5, 10, 19, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Start for walkers 4,5 km",
                                StartTime = new DateTime(2019, 5, 10, 19, 15, 00)
                            }
                        }
                    }
                }
            });

            // The second day has two events here: an untitled block, and one titled event that
            // carries both sets of age-group starts, separated by bold lines.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 5, 11),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // This block holds only a bold heading and one span, 10:00 to 19:00. The
                        // second heading moves into the next event, whereas the Estonian version
                        // ends its first block with it.
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // A heading with no times; it marks the start of this block's only
                                // section.
                                Description = "Lõunakeskus skating rink",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Race Centre open: handout of start materials, name changes, registration (ends at 17.00), sports market",
                                StartTime = new DateTime(2019, 5, 11, 10, 0, 00),
                                EndTime = new DateTime(2019, 5, 11, 19, 0, 00)
                            }
                        }
                    },
                    new ScheduleEvent
                    {
                        Title = "Children's races",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // Bold items in this event form a three-level outline with no
                                // separate type for the levels: a place line, a race heading, then
                                // group headings, each followed by its timed starts. The level is
                                // implied only by position, so reordering items changes the
                                // grouping.
                                Description = "In Tartu Tähtvere Sport's Park",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "TILLU running race for kids",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Accompanied children",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Up to 3-year-olds 400 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 00, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "3-year-olds 400 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 15, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "4-year-olds 400 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 25, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "5-year-olds 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "6-year-olds 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 40, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Unccompanied children",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "5-year-olds 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 35, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "6-year-olds 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 45, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "7-year-olds 850 m",
                                StartTime = new DateTime(2019, 5, 11, 11, 50, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Raffle of prizes",
                                StartTime = new DateTime(2019, 5, 11, 12, 00, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "MINI running race for kids",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "8-year-olds 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 00, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "9-year-olds 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 05, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "10-year-olds 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 10, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "11-year-olds 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 15, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "12-year-olds and older 2 km",
                                StartTime = new DateTime(2019, 5, 11, 12, 20, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Raffle of prizes",
                                StartTime = new DateTime(2019, 5, 11, 12, 30, 00)
                            }
                        }
                    }
                }
            });

            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 5, 12),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // The only event of this day has a title, and all 20 items below belong to
                        // it. The Estonian list for the same day has 23, so items cannot be paired
                        // by index across the two languages.
                        Title = "37th TARTU FOREST MARATHON",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // As in the Estonian day, items stay in section order, not time
                                // order. Two entries share 11:30 and two share 13:30; nothing here
                                // requires unique or ascending times.
                                Description = "In Otepää, at the Tehvandi Ski Stadium",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Handout of starting numbers for 42 km",
                                StartTime = new DateTime(2019, 5, 12, 8, 0, 00),
                                EndTime = new DateTime(2019, 5, 12, 9, 20, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "Start of the 42 km run",
                                StartTime = new DateTime(2019, 5, 12, 9, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Handout of starting numbers for 24 km",
                                StartTime = new DateTime(2019, 5, 12, 8, 30, 00),
                                EndTime = new DateTime(2019, 5, 12, 10, 50, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "Start of the 24 km run the 24 km walk",
                                StartTime = new DateTime(2019, 5, 12, 11, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Otepää running race for children",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Up to 5-year-olds 250 m",
                                StartTime = new DateTime(2019, 5, 12, 10, 0, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "5 to 7-year-olds 500 m",
                                StartTime = new DateTime(2019, 5, 12, 10, 10, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "8-year-olds and older 500 m",
                                StartTime = new DateTime(2019, 5, 12, 10, 20, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "In Elva, at Tartumaa Tervisespordikeskus",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Elva running race for children 500 m",
                                StartTime = new DateTime(2019, 5, 12, 11, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "24 km winner’s finish, flower ceremony and press conference for top 3",
                                StartTime = new DateTime(2019, 5, 12, 12, 10, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "42 km winner's finish, flower ceremony and press conference for top 3",
                                StartTime = new DateTime(2019, 5, 12, 12, 20, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Handout of starting numbers for 5 and 10 km",
                                StartTime = new DateTime(2019, 5, 12, 11, 30, 00),
                                EndTime = new DateTime(2019, 5, 12, 12, 50, 00),
                            },
                            new ScheduleItem
                            {
                                Description = "Start of the 10 km run",
                                StartTime = new DateTime(2019, 5, 12, 13, 0, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Start of the 10 km walk",
                                StartTime = new DateTime(2019, 5, 12, 13, 15, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Start of the 5 km run and walk",
                                StartTime = new DateTime(2019, 5, 12, 13, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Award ceremony",
                                StartTime = new DateTime(2019, 5, 12, 13, 30, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Awarding the age group winners",
                                StartTime = new DateTime(2019, 5, 12, 14, 00, 00)
                            },
                            new ScheduleItem
                            {
                                Description = "Finish closed",
                                StartTime = new DateTime(2019, 5, 12, 16, 30, 00)
                            }
                        }
                    }
                }
            });
        }
    }
}
