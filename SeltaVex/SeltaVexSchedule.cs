/*
 * Supplies the SeltaVex event programme as fixed data in Estonian or English. The constructor
 * creates the Days list once and fills it according to Language.SelectedLanguage. LoadLanguage,
 * reached through the Schedule facade, later refills that same list for another language. Each
 * loader clears Days and then adds four ScheduleDay objects in calendar order; each day holds
 * ScheduleEvent groups whose ScheduleItem rows carry the text, optional start and end times and a
 * bold flag. The list object is never replaced, so code holding the Days reference sees a language
 * switch without reading the property again.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Implements ISchedule so the Schedule facade can hold it alongside the other marathons'
    /// schedules and forward Days and LoadLanguage to it.
    /// </summary>
    public class SeltaVexSchedule : ISchedule
    {
        /// <summary>
        /// Getter-only, so it is assigned only in the constructor; the loaders change its contents
        /// but never replace the list object.
        /// </summary>
        public List<ScheduleDay> Days { get; }

        public SeltaVexSchedule()
        {
            // Must be created before either loader runs, because both call Days.Clear() and then
            // Days.Add; without it the constructor would throw a NullReferenceException.
            Days = new List<ScheduleDay>();

            // Only Est and Eng are handled; for any other SelectedLanguage the constructor leaves
            // Days empty until LoadLanguage is called with one of those two values.
            if(Language.SelectedLanguage == LanguageValue.Est)
            {
                LoadEstonian();
            }
            else if(Language.SelectedLanguage == LanguageValue.Eng)
            {
                LoadEnglish();
            }
        }

        /// <summary>
        /// Uses the same dispatch as the constructor, but on the given value. For a value that is
        /// neither Est nor Eng, no branch runs, so Days keeps whatever was loaded before instead of
        /// being cleared.
        /// </summary>
        public void LoadLanguage(LanguageValue value)
        {
            if (value == LanguageValue.Est)
            {
                LoadEstonian();
            }
            else if (value == LanguageValue.Eng)
            {
                LoadEnglish();
            }
        }

        /// <summary>
        /// Builds the Estonian programme. Rows with BoldDescription set and no StartTime carry only
        /// text, such as a venue name or a group heading, and the rows after them hold the times
        /// for that place or group. Rows with both StartTime and EndTime describe an opening
        /// window.
        /// </summary>
        public void LoadEstonian()
        {
            // Clearing first makes a reload replace the programme instead of adding to it: without
            // this line, calling LoadEstonian twice would leave eight days in the list instead of
            // four.
            Days.Clear();

            // First day: one event with five rows. The three bold starts are at 09:00, 11:00 and
            // 12:00, followed by the 13:00 award row and a finish window from 11:30 to 17:00. Rows
            // keep the order written here and nothing sorts them by StartTime, so the 11:30 window
            // comes after the 13:00 row.
            Days.Add
                (
                    new ScheduleDay
                    {
                        Date = new DateTime(2020, 2, 9),
                        Events = new List<ScheduleEvent>
                        {
                            new ScheduleEvent
                            {
                                // The title lists the route in the same order as the three start
                                // rows and the finish row below it.
                                Title = "Avatud Rada ja Teatemaraton: Otepää - Arula - Palu - Elva",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "63 km ja 8. Tartu Teatemaratoni start Otepääl Tehvandi Spordikeskuse staadionil", StartTime = new DateTime(2020, 2, 9, 9, 00, 00), BoldDescription = true},
                                    new ScheduleItem{ Description = "31 km start Arula teeristis", StartTime = new DateTime(2020, 2, 9, 11, 00, 00), BoldDescription = true},
                                    new ScheduleItem{ Description = "16 km start Palult", StartTime = new DateTime(2020, 2, 9, 12, 00, 00), BoldDescription = true},
                                    new ScheduleItem{ Description = "8. Tartu Teatemaratoni autasustamine", StartTime = new DateTime(2020, 2, 9, 13, 00, 00)},
                                    new ScheduleItem{ Description = "Finiš avatud Tartumaa Tervisespordikeskuses", StartTime = new DateTime(2020, 2, 9, 11, 30, 00), EndTime=new DateTime(2020, 2, 9, 17, 00, 00)},
                                }
                            }
                        }
                    }
                );

            // Second day: one event with a single row whose StartTime and EndTime give a window
            // from 12:00 to 21:00. Each row's DateTime repeats the day's date, and nothing checks
            // that it matches Date.
            Days.Add
                (
                    new ScheduleDay
                    {
                        Date = new DateTime(2020, 2, 14),
                        Events = new List<ScheduleEvent>
                        {
                            new ScheduleEvent
                            {
                                // The title already names the venue, so no bold untimed location
                                // row is needed under it.
                                Title = "Võistluskeskus Lõunakeskuse liuväljal (Ringtee 75, Tartu)",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "Avatud võistluskeskus: registreerimine, stardinumbrite väljastamine, spordikaupade müük, suuskade määrimine", StartTime = new DateTime(2020, 2, 14, 12, 00, 00), EndTime=new DateTime(2020, 2, 14, 21, 00, 00)},
                                }
                            }
                        }
                    }
                );

            // Third day: three events, namely the race centre, the children's races and an evening
            // meeting. In the children's event, the headings TILLUsõit and MINImaraton and the
            // lines starting with "* " are bold untimed rows, and the timed rows after each
            // heading belong to it. That is why the 11:55 and 12:15 unaccompanied starts come
            // after the 12:20 prize draw of the accompanied group. This event has 18 rows here and
            // 17 in the English loader, which has no separate unaccompanied line under
            // MINImaraton.
            Days.Add
                (
                    new ScheduleDay
                    {
                        Date = new DateTime(2020, 2, 15),
                        Events = new List<ScheduleEvent>
                        {
                            new ScheduleEvent
                            {
                                // This event has three timed rows: the office window from 10:00 to
                                // 19:00, a pasta party window from 12:00 to 17:00 that lies inside
                                // it, and a reception with only a 13:00 start time.
                                Title = "Võistluskeskus Lõunakeskuse liuväljal (Ringtee 75, Tartu)",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "Avatud võistluskeskus: registreerimine kuni kell 17.00  ja stardinumbrite väljastamine kuni kell 19.00, spordikaupade müük, suuskade määrimine", StartTime = new DateTime(2020, 2, 15, 10, 00, 00), EndTime=new DateTime(2020, 2, 15, 19, 00, 00)},
                                    new ScheduleItem{ Description = "Pasta party võistluskeskuses", StartTime = new DateTime(2020, 2, 15, 12, 00, 00), EndTime=new DateTime(2020, 2, 15, 17, 00, 00)},
                                    new ScheduleItem{ Description = "Vastuvõtt Worldloppeti meistritele", StartTime = new DateTime(2020, 2, 15, 13, 00, 00)},
                                }
                            },
                            new ScheduleEvent
                            {
                                Title = "Lasteüritused Tartus Tähtvere Spordipargis",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "TILLUsõit", BoldDescription = true},
                                    new ScheduleItem{ Description = "* Rajale lubatud ka lapse saatja", BoldDescription = true},
                                    new ScheduleItem{ Description = "Kuni 3-aastased 400 m", StartTime = new DateTime(2020, 2, 15, 11,00, 00)},
                                    new ScheduleItem{ Description = "4-aastased 400 m", StartTime = new DateTime(2020, 2, 15, 11,15, 00)},
                                    new ScheduleItem{ Description = "5-aastased 400 m", StartTime = new DateTime(2020, 2, 15, 11,25, 00)},
                                    new ScheduleItem{ Description = "6-aastased 400 m", StartTime = new DateTime(2020, 2, 15, 11,35, 00)},
                                    new ScheduleItem{ Description = "7-aastased 800 m", StartTime = new DateTime(2020, 2, 15, 11,45, 00)},
                                    new ScheduleItem{ Description = "8-aastased 800 m", StartTime = new DateTime(2020, 2, 15, 12,05, 00)},
                                    new ScheduleItem{ Description = "Auhindade loosimine", StartTime = new DateTime(2020, 2, 15, 12,20, 00)},
                                    new ScheduleItem{ Description = "* Lapsed ilma saatjata", BoldDescription = true},
                                    new ScheduleItem{ Description = "7-aastased 800 m", StartTime = new DateTime(2020, 2, 15, 11,55, 00)},
                                    new ScheduleItem{ Description = "8-aastased 800 m", StartTime = new DateTime(2020, 2, 15, 12,15, 00)},
                                    new ScheduleItem{ Description = "Auhindade loosimine", StartTime = new DateTime(2020, 2, 15, 12,20, 00)},
                                    new ScheduleItem{ Description = "MINImaraton", BoldDescription = true},
                                    new ScheduleItem{ Description = "* Lapsed ilma saatjata", BoldDescription = true},
                                    new ScheduleItem{ Description = "9-10-aastased 2,5 km", StartTime = new DateTime(2020, 2, 15, 12,25, 00)},
                                    new ScheduleItem{ Description = "11-aastased ja vanemad 4 km", StartTime = new DateTime(2020, 2, 15, 12,45, 00)},
                                    new ScheduleItem{ Description = "Auhindade loosimine", StartTime = new DateTime(2020, 02, 15, 13,15, 00)},
                                }
                            },
                            new ScheduleEvent
                            {
                                Title = "Otepääl Tehvandi Spordikeskuse konverentsiruumis",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "FIS Worldloppet Cup võistlejate esindajate koosolek", StartTime = new DateTime(2020, 2, 15, 18, 00, 00)},
                                }
                            }
                        }
                    }
                );

            // Fourth day: one event of 17 rows in three venue blocks, each opened by a bold
            // untimed place row. The blocks are Otepää with the 63 km start at 09:00, Arula with
            // the 31 km start at 12:30, and Elva with the finish and ceremonies from 11:35 to
            // 19:00. The blocks follow place, not time, so the 11:35 winner's finish comes after
            // the 12:30 start. The English loader has 15 rows for this event, without the two
            // start-corridor opening rows, so rows cannot be matched between the languages by
            // position.
            Days.Add
                (
                    new ScheduleDay
                    {
                        Date = new DateTime(2020, 2, 16),
                        Events = new List<ScheduleEvent>
                        {
                            new ScheduleEvent
                            {
                                // The English counterpart uses the same Date and the same times
                                // for its matching rows; only the text differs.
                                Title = "47. SELTAVEX",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "Otepääl Tehvandi Spordikeskuse staadionil", BoldDescription=true},
                                    new ScheduleItem{ Description = "Stardimaterjalide väljastamine", StartTime = new DateTime(2020, 2, 16, 7, 00, 00), EndTime=new DateTime(2020, 2, 16, 8, 50, 00)},
                                    new ScheduleItem{ Description = "Stardikoridoride avamine", StartTime = new DateTime(2020, 2, 16, 8, 30, 00)},
                                    new ScheduleItem{ Description = "63 km start", StartTime = new DateTime(2020, 2, 16, 9, 00, 00), BoldDescription=true},
                                    new ScheduleItem{ Description = "Arula teeristis", BoldDescription=true},
                                    new ScheduleItem{ Description = "Stardimaterjalide väljastamine", StartTime = new DateTime(2020, 2, 16, 10, 30, 00), EndTime=new DateTime(2020, 2, 16, 12, 20, 00)},
                                    new ScheduleItem{ Description = "Stardikoridoride avamine", StartTime = new DateTime(2020, 2, 16, 12, 00, 00)},
                                    new ScheduleItem{ Description = "31 km start", StartTime = new DateTime(2020, 2, 16, 12, 30, 00), BoldDescription=true},
                                    new ScheduleItem{ Description = "Elvas Tartumaa Tervisespordikeskuses", BoldDescription=true},
                                    new ScheduleItem{ Description = "Võitja finiš", StartTime = new DateTime(2020, 2, 16, 11, 35, 00)},
                                    new ScheduleItem{ Description = "Esikolmiku lilleautasustamine", StartTime = new DateTime(2020, 2, 16, 11, 45, 00)},
                                    new ScheduleItem{ Description = "Naiste esikolmiku lilleautasustamine", StartTime = new DateTime(2020, 2, 16, 12, 15, 00)},
                                    new ScheduleItem{ Description = "Pressikonverents", StartTime = new DateTime(2020, 2, 16, 12, 30, 00)},
                                    new ScheduleItem{ Description = "Autasustamine (6 naist ja 12 meest, vahefinišite võitjad)", StartTime = new DateTime(2020, 2, 16, 14, 00, 00)},
                                    new ScheduleItem{ Description = "Russialoppeti autasustamine - 3 parimat vene naist ja 3 parimat vene meest", StartTime = new DateTime(2020, 2, 16, 14, 15, 00)},
                                    new ScheduleItem{ Description = "Vanuseklasside võitjate autasustamine", StartTime = new DateTime(2020, 2, 16, 14, 30, 00)},
                                    new ScheduleItem{ Description = "Finiš suletakse", StartTime = new DateTime(2020, 2, 16, 19, 00, 00)},
                                }
                            }
                        }
                    }
                );
        }

        /// <summary>
        /// Builds the English programme with the same four dates in the same order, and the same
        /// event grouping for the first, second and fourth days; the third day's last event is
        /// shaped differently, as described below. The two loaders share no data, so a time changed
        /// in one is not changed in the other.
        /// </summary>
        public void LoadEnglish()
        {
            // Same reason as in LoadEstonian: without the Clear, a language switch would append a
            // second copy of the programme instead of replacing the first.
            Days.Clear();

            // First day, matching the Estonian one row for row: bold starts at 09:00, 11:00 and
            // 12:00, the 13:00 award, then the 11:30 to 17:00 finish window.
            Days.Add
                (
                    new ScheduleDay
                    {
                        Date = new DateTime(2020, 2, 9),
                        Events = new List<ScheduleEvent>
                        {
                            new ScheduleEvent
                            {
                                // On this day the rows match the Estonian rows by position, so the
                                // same index gives the same item in both languages.
                                Title = "Open Track and Relay Marathon: Otepää - Arula - Palu - Elva",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "63 km and Relay Marathon start in Otepää, Tehvandi Ski Stadium", StartTime = new DateTime(2020, 2, 9, 9, 00, 00), BoldDescription = true},
                                    new ScheduleItem{ Description = "31 km start at Arula crossroads", StartTime = new DateTime(2020, 2, 9, 11, 00, 00), BoldDescription = true},
                                    new ScheduleItem{ Description = "16 km start in Palu", StartTime = new DateTime(2020, 2, 9, 12, 00, 00), BoldDescription = true},
                                    new ScheduleItem{ Description = "Award ceremony for the 8th Tartu Relay Marathon", StartTime = new DateTime(2020, 2, 9, 13, 00, 00)},
                                    new ScheduleItem{ Description = "Finish opened in Elva, Tartumaa Tervisespordikeskus", StartTime = new DateTime(2020, 2, 9, 11, 30, 00), EndTime=new DateTime(2020, 2, 9, 17, 00, 00)},
                                }
                            }
                        }
                    }
                );

            // Second day: one race-centre row spanning 12:00 to 21:00, as in the Estonian loader.
            Days.Add
                (
                    new ScheduleDay
                    {
                        Date = new DateTime(2020, 2, 14),
                        Events = new List<ScheduleEvent>
                        {
                            new ScheduleEvent
                            {
                                Title = "Race centre: Lõunakeskus skating rink (Ringtee 75, Tartu)",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "Race office open: handout of start numbers and registration, sport-expo, ski waxing", StartTime = new DateTime(2020, 2, 14, 12, 00, 00), EndTime=new DateTime(2020, 2, 14, 21, 00, 00)},
                                }
                            }
                        }
                    }
                );

            // Third day, with the same three-event layout as the Estonian one, except that the
            // children's event is one row shorter under MINImaraton. The last event also differs:
            // its title is a group name and the venue appears as a bold untimed first row, so that
            // event has two rows here against one in Estonian.
            Days.Add
                (
                    new ScheduleDay
                    {
                        Date = new DateTime(2020, 2, 15),
                        Events = new List<ScheduleEvent>
                        {
                            new ScheduleEvent
                            {
                                // Same three timed rows and windows as the Estonian race-centre
                                // event.
                                Title = "Race centre: Lõunakeskus skating rink (Ringtee 75, Tartu)",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "Race office open: hand out of start numbers and registration (up to 17.00), sport-expo, ski waxing", StartTime = new DateTime(2020, 2, 15, 10, 00, 00), EndTime=new DateTime(2020, 2, 15, 19, 00, 00)},
                                    new ScheduleItem{ Description = "Pasta Party in the race office", StartTime = new DateTime(2020, 2, 15, 12, 00, 00), EndTime=new DateTime(2020, 2, 15, 17, 00, 00)},
                                    new ScheduleItem{ Description = "Reception for Worldloppet masters", StartTime = new DateTime(2020, 2, 15, 13, 00, 00)},
                                }
                            },
                            new ScheduleEvent
                            {
                                Title = "Races for children in Tartu Tähtvere Sport Park",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "TILLUrace", BoldDescription = true},
                                    new ScheduleItem{ Description = "* Accompanied children", BoldDescription = true},
                                    new ScheduleItem{ Description = "Up to 3-year-olds 400 m", StartTime = new DateTime(2020, 2, 15, 11,00, 00)},
                                    new ScheduleItem{ Description = "4-year-olds 400 m", StartTime = new DateTime(2020, 2, 15, 11,15, 00)},
                                    new ScheduleItem{ Description = "5-year-olds 400 m", StartTime = new DateTime(2020, 2, 15, 11,25, 00)},
                                    new ScheduleItem{ Description = "6-year-olds 400 m", StartTime = new DateTime(2020, 2, 15, 11,35, 00)},
                                    new ScheduleItem{ Description = "7-year-olds 800 m", StartTime = new DateTime(2020, 2, 15, 11,45, 00)},
                                    new ScheduleItem{ Description = "8-year-olds 800 mm", StartTime = new DateTime(2020, 2, 15, 12,05, 00)},
                                    new ScheduleItem{ Description = "Raffle of prizes", StartTime = new DateTime(2020, 2, 15, 12,20, 00)},
                                    new ScheduleItem{ Description = "* Unaccompanied children", BoldDescription = true},
                                    new ScheduleItem{ Description = "7-year-olds 800 km", StartTime = new DateTime(2020, 2, 15, 11,55, 00)},
                                    new ScheduleItem{ Description = "8-year-olds 800 km", StartTime = new DateTime(2020, 2, 15, 12,15, 00)},
                                    new ScheduleItem{ Description = "Raffle of prizes", StartTime = new DateTime(2020, 2, 15, 12,20, 00)},
                                    new ScheduleItem{ Description = "MINImaraton", BoldDescription = true},
                                    new ScheduleItem{ Description = "9 to 10-year-olds 2,5 km", StartTime = new DateTime(2020, 2, 15, 12,25, 00)},
                                    new ScheduleItem{ Description = "11-year-olds and older 4 km", StartTime = new DateTime(2020, 2, 15, 12,45, 00)},
                                    new ScheduleItem{ Description = "Raffle of prizes", StartTime = new DateTime(2020, 02, 15, 13,15, 00)},
                                }
                            },
                            new ScheduleEvent
                            {
                                Title = "Elite skiers",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "Otepää, Tehvandi Sport Centre conference room", BoldDescription = true},
                                    new ScheduleItem{ Description = "Team Captains' Meeting for FIS Marathon Cup teams", StartTime = new DateTime(2020, 2, 15, 18, 00, 00)},
                                }
                            }
                        }
                    }
                );

            // Fourth day: 15 rows in the Otepää, Arula and Elva blocks, each opened by a bold
            // untimed place row. As in Estonian, the Elva rows from 11:35 come after the 12:30
            // start.
            Days.Add
                (
                    new ScheduleDay
                    {
                        Date = new DateTime(2020, 2, 16),
                        Events = new List<ScheduleEvent>
                        {
                            new ScheduleEvent
                            {
                                Title = "47th SELTAVEX",
                                Items = new List<ScheduleItem>
                                {
                                    new ScheduleItem{ Description = "Otepää, Tehvandi Sport Centre", BoldDescription=true},
                                    new ScheduleItem{ Description = "Handout of starting numbers for the 63 km race", StartTime = new DateTime(2020, 2, 16, 7, 00, 00), EndTime=new DateTime(2020, 2, 16, 8, 50, 00)},
                                    new ScheduleItem{ Description = "63 km mass start", StartTime = new DateTime(2020, 2, 16, 9, 00, 00), BoldDescription=true},
                                    new ScheduleItem{ Description = "Arula crossroads", BoldDescription=true},
                                    new ScheduleItem{ Description = "Handout of starting numbers for the 31 km race", StartTime = new DateTime(2020, 2, 16, 10, 30, 00), EndTime=new DateTime(2020, 2, 16, 12, 20, 00)},
                                    new ScheduleItem{ Description = "31 km mass start", StartTime = new DateTime(2020, 2, 16, 12, 30, 00), BoldDescription=true},
                                    new ScheduleItem{ Description = "Elva, Tartumaa Tervisespordikeskus", BoldDescription=true},
                                    new ScheduleItem{ Description = "Winner’s finish", StartTime = new DateTime(2020, 2, 16, 11, 35, 00)},
                                    new ScheduleItem{ Description = "Flower ceremony for the 3 best men", StartTime = new DateTime(2020, 2, 16, 11, 45, 00)},
                                    new ScheduleItem{ Description = "Flower ceremony for the 3 best ladies", StartTime = new DateTime(2020, 2, 16, 12, 15, 00)},
                                    new ScheduleItem{ Description = "Press conference", StartTime = new DateTime(2020, 2, 16, 12, 30, 00)},
                                    new ScheduleItem{ Description = "Awarding ceremony for the 6 best ladies and 12 best men", StartTime = new DateTime(2020, 2, 16, 14, 00, 00)},
                                    new ScheduleItem{ Description = "Russialoppet awarding ceremony for 3 best ladies and men", StartTime = new DateTime(2020, 2, 16, 14, 15, 00)},
                                    new ScheduleItem{ Description = "Awarding the age group winners", StartTime = new DateTime(2020, 2, 16, 14, 30, 00)},
                                    new ScheduleItem{ Description = "Finish closed", StartTime = new DateTime(2020, 2, 16, 19, 00, 00)},
                                }
                            }
                        }
                    }
                );
        }
    }
}
