/*
 * Builds the event timetable as a list of days; each day holds titled events, and each event holds
 * items with a description, optional start and end times, and bold and colour flags. The
 * constructor fills the list in the currently selected language, and LoadLanguage refills the same
 * Days list later by dispatching to LoadEstonian or LoadEnglish. Both loaders clear Days first and
 * then add one ScheduleDay per day in date order, so a reload replaces the content instead of
 * appending to it. All content is fixed data in object initializers. The two language versions are
 * written out separately and do not match each other item for item.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Keeps no language field of its own: which text Days holds depends only on which loader ran
    /// last.
    /// </summary>
    public class LannoBexSchedule : ISchedule
    {
        /// <summary>
        /// Get-only, but the list is mutable. The loaders Clear and re-Add into this one instance,
        /// so a caller holding a reference to Days sees every reload in place.
        /// </summary>
        public List<ScheduleDay> Days { get; }

        /// <summary>
        /// Reads Language.SelectedLanguage once. If the language is neither Est nor Eng, neither
        /// loader runs and Days stays empty.
        /// </summary>
        public LannoBexSchedule()
        {
            // Days must exist before a loader runs, because each loader begins with Days.Clear().
            Days = new List<ScheduleDay>();
            if (Language.SelectedLanguage == LanguageValue.Est)
                LoadEstonian();
            else if (Language.SelectedLanguage == LanguageValue.Eng)
                LoadEnglish();
        }

        /// <summary>
        /// Uses the same dispatch as the constructor, but on the value passed in. For any value
        /// other than these two, nothing is cleared, so Days keeps whatever the previous load put
        /// there. For example, Estonian days already loaded stay in place.
        /// </summary>
        public void LoadLanguage(LanguageValue value)
        {
            if (value == LanguageValue.Est)
                LoadEstonian();
            else if (value == LanguageValue.Eng)
                LoadEnglish();
        }

        /// <summary>
        /// Rebuilds Days with the Estonian texts as four ScheduleDay entries, each with its Date
        /// and its Events built inline. Items keep the order they are written in; nothing here
        /// sorts them by StartTime.
        /// </summary>
        public void LoadEstonian()
        {
            // Clearing first is what lets LoadLanguage switch back and forth. Without it, each
            // switch would append another four days after the old ones.
            Days.Clear();
            // First day: one event whose items are grouped by place. A place line has only a
            // Description, with both BoldDescription and ColouredDescription set. The timed items
            // after it are listed under that place until the next such line.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 9, 8),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // The registration item below is the only item on this day with both
                        // StartTime and EndTime (9:30 to 10:45). The other timed items set
                        // StartTime only, and the place lines set neither.
                        Title = "4. Tartu Teate Rattamaraton ja 22. Tartu Rattamaratoni ühistreening",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // BoldDescription is also set without ColouredDescription on a
                                // timed item (the 11:00 start below). The two flags are therefore
                                // independent of each other and of whether times are given.
                                Description = "Otepääl Tehvandi Spordikeskuse staadionil",
                                BoldDescription = true,
                                ColouredDescription = true,
                            },
                            new ScheduleItem
                            {
                                Description = "Registreerimine ja stardimaterjalide väljastamine",
                                StartTime = new DateTime(2019, 9, 8,  9, 30, 0),
                                EndTime = new DateTime(2019, 9, 8, 10, 45, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "4. Tartu Teate Rattamaratoni start",
                                StartTime = new DateTime(2019, 9, 8, 11, 0, 0),
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Tartu Rattamaratoni ühistreeningu 89 km ja 40 km start",
                                StartTime = new DateTime(2019, 9, 8, 11, 15, 0)
                            },

                            new ScheduleItem
                            {
                                Description = "Elvas Tartumaa Tervisespordikeskuses",
                                BoldDescription = true,
                                ColouredDescription = true,
                            },
                            new ScheduleItem
                            {
                                Description = "Eeldatav võitja finiši aeg",
                                StartTime = new DateTime(2019, 9, 8, 13, 30, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "4. Tartu Teate Rattamaratoni autasustamine",
                                StartTime = new DateTime(2019, 9, 8, 14, 30, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Finiš suletakse",
                                StartTime = new DateTime(2019, 9, 8, 17,  0, 0)
                            }
                        }
                    }
                }
            });
            // Each StartTime and EndTime writes out the full calendar day again, repeating this
            // ScheduleDay's Date. Moving a day therefore means editing every item's times as well
            // as Date.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 9, 13),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // The same title text is used on the third day. The events are separate
                        // objects, and nothing links them except equal strings.
                        Title = "Võistluskeskus",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // A single item spans the whole opening period (12:00 to 21:00)
                                // through StartTime and EndTime. No place line comes before it,
                                // unlike the first day.
                                Description = "Avatud on võistlus- ja messikeskus Lõunakeskuse liuväljal: registreerimine ja stardinumbrite väljastamine, spordikaupade expo",
                                StartTime = new DateTime(2019, 9, 13, 12, 0, 0),
                                EndTime = new DateTime(2019, 9, 13, 21, 0, 0)
                            },
                        }
                    },
                }
            });
            // Third day: two events. In the second event the item times do not rise in list order.
            // The series with no escort starts at 11:10, after the 11:25 item and the 12:15 item,
            // so any consumer needing time order has to sort.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 9, 14),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // The two items here overlap (10:00–19:00 and 12:00–17:00); time ranges
                        // within an event are allowed to overlap.
                        Title = "Võistluskeskus",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // The text itself contains further closing times (17.00 and 19.00)
                                // that exist only as text. Only the 19:00 EndTime is held as a
                                // field.
                                Description = "Avatud on võistlus- ja messikeskus Lõunakeskuse liuväljal: registreerimine (kuni 17.00) ja stardinumbrite väljastamine (kuni 19.00)",
                                StartTime = new DateTime(2019, 9, 14, 10, 0, 0),
                                EndTime = new DateTime(2019, 9, 14, 19, 0, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Pasta party",
                                StartTime = new DateTime(2019, 9, 14, 12, 0, 0),
                                EndTime = new DateTime(2019, 9, 14, 17, 0, 0)
                            }
                        }
                    },
                    new ScheduleEvent
                    {
                        Title = "Lasteüritused",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // In this list the sub-series are marked by plain lines starting
                                // with an asterisk and no flags, where the English list uses bold
                                // lines. The 12:15 line also appears twice here but only once in
                                // the English list, so the item counts differ.
                                Description = "Tartu Tähtvere Spordipargis",
                                BoldDescription = true,
                                ColouredDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "TILLUsõit",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "* Rajale lubatud ka lapse saatja",
                            },
                            new ScheduleItem
                            {
                                Description = "Kuni 2-aastased 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 00, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "3-aastased 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 15, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "4-aastased 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 25, 0),
                            },

                            new ScheduleItem
                            {
                                Description = "Auhindade loosimine",
                                StartTime = new DateTime(2019, 9, 14, 12, 15, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "* Lapsed ilma saatjata",
                            },
                            new ScheduleItem
                            {
                                Description = "3-aastased 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 10, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "4-aastased 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 20, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "5-aastased 700 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 30, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "6-aastased 700 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 40, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "7-aastased 1 km",
                                StartTime = new DateTime(2019, 9, 14, 11, 50, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "8-aastased 1 km",
                                StartTime = new DateTime(2019, 9, 14, 12, 0, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "Auhindade loosimine",
                                StartTime = new DateTime(2019, 9, 14, 12, 15, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "MINImaraton",
                                BoldDescription = true,
                            },
                            new ScheduleItem
                            {
                                Description = "11-aastased ja vanemad 5,1 km",
                                StartTime = new DateTime(2019, 9, 14, 12, 10, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "10-aastased 5,1 km",
                                StartTime = new DateTime(2019, 9, 14, 12, 20, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "8-9-aastased 5,1 km",
                                StartTime = new DateTime(2019, 9, 14, 12, 30, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "Auhindade loosimine",
                                StartTime = new DateTime(2019, 9, 14, 12, 45, 0),
                            },
                        }
                    },
                }
            });
            // Fourth day: one event with three place groups in turn. Two starts at 10:00 sit in
            // different groups, and the finish-area items from 12:30 come after the 13:00 start,
            // so list order is not time order across the event.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 9, 15),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // Each handout range ends ten minutes before the start listed after it:
                        // 8:30–9:50 then the 10:00 start, 8:00–9:50 then 10:00, and 10:30–12:50
                        // then 13:00.
                        Title = "22. LannoBex",
                        Items = new List<ScheduleItem>
                        {

                            new ScheduleItem
                            {
                                // Two handout lines in this group and the next have identical
                                // text; only the place line above each one and the start that
                                // follows tell them apart.
                                Description = "Palu teeninduspunktis",
                                BoldDescription = true,
                                ColouredDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Stardimaterjalide väljastamine",
                                StartTime = new DateTime(2019, 9, 15,  8, 30, 0),
                                EndTime = new DateTime(2019, 9, 15,  9, 50, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "21 km start",
                                StartTime = new DateTime(2019, 9, 15, 10, 0, 0),
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Otepääl Tehvandi Spordikeskuse staadionil",
                                BoldDescription = true,
                                ColouredDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Stardimaterjalide väljastamine",
                                StartTime = new DateTime(2019, 9, 15,  8, 0, 0),
                                EndTime = new DateTime(2019, 9, 15,  9, 50, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "89 km start",
                                StartTime = new DateTime(2019, 9, 15, 10, 0, 0),
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Stardimaterjalide väljastamine 40 km sõidule",
                                StartTime = new DateTime(2019, 9, 15, 10, 30, 0),
                                EndTime = new DateTime(2019, 9, 15, 12, 50, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "40 km start",
                                StartTime = new DateTime(2019, 9, 15, 13, 0, 0),
                                BoldDescription = true
                            },

                            new ScheduleItem
                            {
                                Description = "Elvas Tartumaa Tervisespordikeskuses",                                
                                BoldDescription = true,
                                ColouredDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Võitja finiš",
                                StartTime = new DateTime(2019, 9, 15, 12, 30, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Meeste lilleautasustamine (3 parimat)",
                                StartTime = new DateTime(2019, 9, 15, 12, 40, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Intervjuu võitjatega/pressikonverents",
                                StartTime = new DateTime(2019, 9, 15, 12, 50, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "22. Tartu Rattamaratoni autasustamine (6 meest, 6 naist ja vahefinišite võitjad)",
                                StartTime = new DateTime(2019, 9, 15, 14, 30, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "89 km vanusegruppide võitjate autasustamine; 13. Tartu Rulluisumaratoni klubide ja firmade autasustamine",
                                StartTime = new DateTime(2019, 9, 15, 15, 0, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Finiš suletakse",
                                StartTime = new DateTime(2019, 9, 15, 18, 30, 0)
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Builds the English counterpart of LoadEstonian, with the same four days and dates. The
        /// items are written separately and differ in number and wording on some days, so an index
        /// into one language's Items may not point at the matching item in the other.
        /// </summary>
        public void LoadEnglish()
        {
            // Calling this while English is already loaded still builds four new ScheduleDay
            // objects. References to the old day, event or item objects held elsewhere are not
            // updated.
            Days.Clear();
            // This first day has no registration item, unlike the Estonian list: seven items
            // against eight. The remaining times are the same.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 9, 8),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        Title = "4th Tartu MTB Marathon Relay / Official training of 22. LannoBex ",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // Place lines carry the same two flags as the Estonian ones, so
                                // any styling driven by the flags looks the same in both
                                // languages.
                                Description = "Otepää, Tehvandi Sport Centre stadium",
                                BoldDescription = true,
                                ColouredDescription = true,
                            },
                            new ScheduleItem
                            {
                                Description = "Start of the 4th Tartu MTB Marathon Relay",
                                StartTime = new DateTime(2019, 9, 8, 11, 0, 0),
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Start of the official training for 40 and 89 km",
                                StartTime = new DateTime(2019, 9, 8, 11, 15, 0)
                            },

                            new ScheduleItem
                            {
                                Description = "Elva, Tartumaa Tervisespordikeskus",
                                BoldDescription = true,
                                ColouredDescription = true,
                            },
                            new ScheduleItem
                            {
                                Description = "Arrival of the first riders to finish",
                                StartTime = new DateTime(2019, 9, 8, 13, 30, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Awarding ceremony",
                                StartTime = new DateTime(2019, 9, 8, 14, 30, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Finish closed",
                                StartTime = new DateTime(2019, 9, 8, 17, 0, 0)
                            }
                        }
                    }
                }
            });
            // Here the place and street are carried in the event Title rather than in a place
            // line. The single item keeps the same 12:00–21:00 span as the Estonian version.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 9, 13),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        Title = "Race Centre, Lõunakeskus skating rink (Ringtee 75, Tartu)",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                Description = "Race Centre open: hand out of start materials; registration & re-registration; sport goods expo",
                                StartTime = new DateTime(2019, 9, 13, 12, 0, 0),
                                EndTime = new DateTime(2019, 9, 13, 21, 0, 0)
                            },
                        }
                    },
                }
            });
            // Third day: at event level it follows the Estonian structure, with two events and the
            // same item times. The accompanied and unaccompanied series are marked by bold lines
            // here, and there is one 12:15 raffle instead of two.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 9, 14),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // This title is shorter than the previous day's, which included the
                        // address. Titles are independent strings on each day.
                        Title = "Race Centre",
                        Items = new List<ScheduleItem>
                        {
                            new ScheduleItem
                            {
                                // The earlier registration cut-off stays inside the text, as in
                                // the Estonian list; EndTime 19:00 is the only closing time held
                                // as a field.
                                Description = "Race Centre open: hand out of start materials; registration (until 17:00); sport goods expo",
                                StartTime = new DateTime(2019, 9, 14, 10, 00, 0),
                                EndTime = new DateTime(2019, 9, 14, 19, 0, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Pasta party",
                                StartTime = new DateTime(2019, 9, 14, 12, 00, 0),
                                EndTime = new DateTime(2019, 9, 14, 17, 0, 0)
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
                                // Bold-only lines split this event into three series. Times rise
                                // within each series, but the series overlap: the 11:10–12:00 run
                                // spans the 11:00–11:25 one, and the 12:10 start comes before the
                                // 12:15 raffle.
                                Description = "In Tartu Tähtvere Sports Park",
                                BoldDescription = true,
                                ColouredDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "TILLUrace: accompanied children",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Up to 2-year-olds 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 0, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "3-year-olds 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 15, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "4-year-olds 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 25, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "TILLUrace: unaccompanied children",
                                BoldDescription = true
                            },

                            new ScheduleItem
                            {
                                Description = "3-year-olds 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 10, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "4-year-olds 400 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 20, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "5-year-olds 700 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 30, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "6-year-olds 700 m",
                                StartTime = new DateTime(2019, 9, 14, 11, 40, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "7-year-olds 1 km",
                                StartTime = new DateTime(2019, 9, 14, 11, 50, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "8-year-olds 1 km",
                                StartTime = new DateTime(2019, 9, 14, 12, 0, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "Raffle of prizes",
                                StartTime = new DateTime(2019, 9, 14, 12, 15, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "MINImaraton",
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "11-year-olds and older 5,1 km",
                                StartTime = new DateTime(2019, 9, 14, 12, 10, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "10-year-olds 5,1 km",
                                StartTime = new DateTime(2019, 9, 14, 12, 20, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "8-9-year-olds 5,1 km",
                                StartTime = new DateTime(2019, 9, 14, 12, 30, 0),
                            },
                            new ScheduleItem
                            {
                                Description = "Raffle of prizes",
                                StartTime = new DateTime(2019, 9, 14, 12, 45, 0)
                            }
                        }
                    }
                }
            });
            // Fourth day: here the two languages match item for item. Both have 15 items in the
            // same group order with the same StartTime and EndTime values, so this day can be
            // paired by index.
            Days.Add(new ScheduleDay
            {
                Date = new DateTime(2019, 9, 15),
                Events = new List<ScheduleEvent>
                {
                    new ScheduleEvent
                    {
                        // The title is identical to the Estonian one, so it cannot be used to tell
                        // which language is loaded.
                        Title = "22. LannoBex",
                        Items = new List<ScheduleItem>
                        {

                            new ScheduleItem
                            {
                                // The English handout lines name their distance, while two of the
                                // Estonian ones do not. In both lists a handout is paired with its
                                // start only by list position.
                                Description = "At Palu feeding station",
                                BoldDescription = true,
                                ColouredDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Handout of starting numbers for the 21 km race",
                                StartTime = new DateTime(2019, 9, 15, 8, 30, 0),
                                EndTime = new DateTime(2019, 9, 15, 9, 50, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "21 km start",
                                StartTime = new DateTime(2019, 9, 15, 10, 0, 0),
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "At the stadium of Tehvandi Sport Centre",
                                BoldDescription = true,
                                ColouredDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Handout of starting numbers for the 89 km race",
                                StartTime = new DateTime(2019, 9, 15, 8, 0, 0),
                                EndTime = new DateTime(2019, 9, 15, 9, 50, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "89 km start",
                                StartTime = new DateTime(2019, 9, 15, 10, 0, 0),
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Handout of starting numbers for the 40 km race",
                                StartTime = new DateTime(2019, 9, 15, 10, 30, 0),
                                EndTime = new DateTime(2019, 9, 15, 12, 50, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "40 km start",
                                StartTime = new DateTime(2019, 9, 15, 13, 0, 0),
                                BoldDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "In Elva, Tartumaa Tervisespordikeskus",
                                BoldDescription = true,
                                ColouredDescription = true
                            },
                            new ScheduleItem
                            {
                                Description = "Winner’s finish",
                                StartTime = new DateTime(2019, 9, 15, 12, 30, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Flower Ceremony for the 3 best men",
                                StartTime = new DateTime(2019, 9, 15, 12, 40, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Interview with the winner / press conference",
                                StartTime = new DateTime(2019, 9, 15, 12, 50, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Awarding ceremony of 22. LannoBex (6 men and 6 women)",
                                StartTime = new DateTime(2019, 9, 15, 14, 30, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Awarding the age group winners of 89 km; awarding the clubs and companies of 13. Tartu Rulluisumaraton",
                                StartTime = new DateTime(2019, 9, 15, 15, 0, 0)
                            },
                            new ScheduleItem
                            {
                                Description = "Finish closed",
                                StartTime = new DateTime(2019, 9, 15, 18, 30, 0)
                            }
                        }
                    }
                }
            });
        }
    }
}
