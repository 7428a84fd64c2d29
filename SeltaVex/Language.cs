/*
 * Holds the current UI language and fills the shared Strings fields with English or Estonian text.
 * LoadLanguage records the choice, passes it to Schedule and runs the matching loader. Each loader
 * also writes the choice to SettingsManager, and LoadLanguage then raises LanguageChanged so open
 * pages can reread Strings. Init does the same for the language kept in SettingsManager.
 */
using System;

namespace SeltaVex
{
    public static class Language
    {
        /// <summary>
        /// Set before the strings change, so LanguageChanged handlers, such as the schedule page's
        /// disclaimer link, see the new value.
        /// </summary>
        public static LanguageValue SelectedLanguage;

        /// <summary>
        /// Raised with no arguments at the end of every LoadLanguage call; handlers reread Strings
        /// themselves.
        /// </summary>
        public static event Action LanguageChanged;

        public static void Init()
        {
            // Because LoadLanguage raises LanguageChanged, any handler already subscribed also
            // runs during Init.
            LoadLanguage(SettingsManager.SelectedLanguage);
        }

        public static void LoadLanguage(LanguageValue value)
        {
            // Recorded even when the value matches neither case below.
            SelectedLanguage = value;

            // The schedule is told before the Strings fields change and before subscribers are
            // notified.
            Schedule.LoadLanguage(value);

            // A value other than Est or Eng leaves every Strings field and the SettingsManager
            // setting as they were, yet the event below still fires.
            switch (value)
            {
                case LanguageValue.Est:
                    LoadEstonian();
                    break;
                case LanguageValue.Eng:
                    LoadEnglish();
                    break;
            }

            // The null check skips raising the event when nobody has subscribed.
            if (LanguageChanged != null)
            {
                LanguageChanged();
            }
        }

        /// <summary>
        /// Overwrites every shared string with English text. Unlike LoadLanguage, calling this
        /// directly changes neither SelectedLanguage nor Schedule and raises no event.
        /// </summary>
        public static void LoadEnglish()
        {
            // Init reads this same setting, so afterwards it loads English.
            SettingsManager.SelectedLanguage = LanguageValue.Eng;
            // Event names stay upper-case in both languages, and some are identical in both.
            Strings.TartuCityMarathon = "TARTU CITY MARATHON";
            Strings.CalreLin = "TARTU FOREST MARATHON";
            Strings.SeltaVex = "SELTAVEX";
            Strings.LannoBex = "LANNOBEX";
            Strings.TartuRattaralli = "TARTU RATTARALLI";
            Strings.TartuRulluisumaraton = "TARTU RULLUISUMARATON";

            //Menu titles
            Strings.MapTitle = "Map";
            // Menu titles; FacebookTitle and InstagramTitle read the same in both languages.
            Strings.InfoTitle = "Race Regulations";
            Strings.LoginTitle = "Log in";
            Strings.ScheduleTitle = "Schedule";
            Strings.SponsorsTitle = "Sponsors";
            Strings.EventsTitle = "Events";
            Strings.DirectionsTitle = "Getting there";
            Strings.ParticipantsTitle = "Participants";
            Strings.FacebookTitle = "Facebook";
            Strings.InstagramTitle = "Instagram";

            //Login
            Strings.LogIn = "Log in";
            // LogIn is stored in normal case, and LandingLayout upper-cases it for its button,
            // e.g. "Log in" becomes "LOG IN"; Continue is stored already in capitals.
            Strings.LogOut = "Log out";
            Strings.Continue = "CONTINUE";
            Strings.LoginDescription = "Insert the user name and password of your seltavex.example account";
            Strings.Username = "Username";
            Strings.Password = "Password";

            //Root page
            Strings.Search = "Search";
            Strings.AddTrack = "Track Participant";

            //Participants
            Strings.Km = "km";

            //Item picker
            Strings.PickDisplayItems = "Pick items to display";

            //Extra data alert
            Strings.NetworkingFailedTitle = "Networking failed";
            Strings.NetworkingFailedBody = "Please check your internet connection and try again.";

            Strings.NotParticipatingTitle = "Couldn't start tracking";
            Strings.NotParticipatingBody = "Looks like you are not taking part in any upcoming major event.";
            Strings.AppNotInstalled = "Selected app is not installed.";

            // Cancel and Close are separate fields, even though the Estonian loader gives both the
            // same word.
            Strings.Cancel = "Cancel";
            Strings.Retry = "Retry";

            Strings.DenyTracking = "Stop sharing";
            Strings.AllowTracking = "Share my location";

            // Username and password failures get separate error messages.
            Strings.UserNotFoundError = "User not found";
            Strings.PasswordIncorrectError = "Password incorrect";

            Strings.NoUserBody = "No user coordinates available.";
            Strings.Close = "Close";

            Strings.Navigate31 = "Navigate to Arula";
            Strings.Navigate63 = "Navigate to Tehvandi";

            // Username and password get separate empty-field messages with the same text, so each
            // can be changed on its own.
            Strings.UsernameFieldEmpty = "Cannot be empty";
            Strings.PasswordFieldEmpty = "Cannot be empty";

            // From here on, the fields are labels for kinds of places, such as parking or toilets;
            // LoadEstonian sets the same fields in the same order.
            Strings.Parking = "Parking";
            Strings.Info = "Info, race office";
            Strings.ChangingRoom = "Clothing";
            Strings.Luggage = "Luggage";
            Strings.Greasing = "Ski wax";
            Strings.Toilet = "Toilet";
            Strings.Bus = "Bus stop";
            Strings.Press = "Press";
            Strings.Team = "Parking for Teams";
            Strings.Medical = "Medical";
            Strings.Food = "Food";
            Strings.Shops = "Shop";
            Strings.SkiStorage = "Ski storage";
            Strings.Results = "Timing";
            Strings.ParkinglotPress = "Parking for Press";
            Strings.LostAndFound = "Lost and found";
            Strings.Protocol = "Protocol";
            Strings.Washing = "Washing";
            Strings.Start = "Start";
            Strings.Entrance = "Entrance";
            Strings.StartNumbers = "Start numbers";
            Strings.Finish = "Finish";
            Strings.Drink = "Drink";
            Strings.Tourism = "Tourism";
            Strings.Petrol = "Petrol station";
            Strings.Diplomas = "Diplomas";
            Strings.Rewards = "Rewards";
            Strings.FootPath = "Footpath";
            Strings.BicycleMechanic = "Bicycle repair";
            Strings.BicycleWash = "Bicycle wash (only in case of bad weather)";
            Strings.TrashStart = "Start of waste area";
            Strings.TrashEnd = "End of waste area";
            Strings.SpectatingArea = "Good viewing point";
            Strings.BikeStorage = "Bike storage";
            Strings.Relay = "Relay";
            Strings.Relay1 = "Relay 1st leg";
            Strings.Relay2 = "Relay 2nd leg";
            Strings.Relay3 = "Relay 3rd leg";
            Strings.KidsEvent = "Children's events";
            Strings.RaceCenter = "Race center";
            Strings.SpectatorsArea = "Spectators' area";
            Strings.CoffeeStation = "Coffee station";
            // Texts explaining location permission; AllLocationRationaleBody covers the case where
            // access must be set to always.
            Strings.LocationRationaleTitle = "Need location";
            Strings.LocationRationaleBody = "Permission is required to show your location on the map";
            Strings.AllLocationRationaleBody = "Location Access must be set to 'Always' in order to share your location";
            // Contains a {0} placeholder for a name; the Estonian text keeps it too, so both must
            // be filled with one argument when formatted.
            Strings.NoResults = "Seems like {0} hasn't finished a race yet. Good luck on their first one!";
            Strings.CompetitionHistory = "Competition history";
            // Holds an identifier rather than display text, differing between languages only in
            // its suffix.
            Strings.VisitEstonia = "footer_eng";
            Strings.ChooseNavigatingApp = "Choose navigation app";
            // Short form of OpenTrackLong; the two letters differ between languages.
            Strings.OpenTrack = "OT";
            Strings.OpenTrackLong = "Open Track";

            // Ends with a space in both languages; the link text is stored separately in the next
            // field.
            Strings.ScheduleDisclaimerNormal = "NB! In case the marathon distances are shortened due to the bad weather conditions, check the updated event program on our homepage ";
            Strings.ScheduleDisclaimerLink = "www.seltavex.example";

            //Notifications
            Strings.NotificationTitle = "Info";
            Strings.NotificationDescription = "The app is tracking and uploading your location data";
        }

        /// <summary>
        /// Estonian counterpart of LoadEnglish, assigning the same fields in the same order. A
        /// field set in only one loader would keep the previous language's text after a switch.
        /// </summary>
        public static void LoadEstonian()
        {
            // As in LoadEnglish, Init afterwards reads this setting and loads Estonian.
            SettingsManager.SelectedLanguage = LanguageValue.Est;
            Strings.TartuCityMarathon = "TARTU LINNAMARATON";
            Strings.CalreLin = "CALRELIN";
            Strings.SeltaVex = "SELTAVEX";
            Strings.LannoBex = "LANNOBEX";
            Strings.TartuRattaralli = "TARTU RATTARALLI";
            Strings.TartuRulluisumaraton = "TARTU RULLUISUMARATON";

            //Menu titles
            Strings.MapTitle = "Kaart";
            // Titles here are read by pages such as SchedulePage, which sets its Title from
            // ScheduleTitle on each language change.
            Strings.InfoTitle = "Üldjuhend";
            Strings.LoginTitle = "Logi sisse";
            Strings.ScheduleTitle = "Programm";
            Strings.SponsorsTitle = "Sponsorid";
            Strings.EventsTitle = "Üritused";
            Strings.DirectionsTitle = "Kuidas tulla";
            Strings.ParticipantsTitle = "Osalejad";
            Strings.FacebookTitle = "Facebook";
            Strings.InstagramTitle = "Instagram";

            //Login
            Strings.LogIn = "Logi sisse";
            Strings.LogOut = "Logi välja";
            // Longer than the English CONTINUE, while LandingLayout sizes that button from the
            // screen, not from its text.
            Strings.Continue = "JÄTKA LOGIMATA";
            Strings.LoginDescription = "Sisesta seltavex.example kasutajatunnus ja parool";
            Strings.Username = "Kasutaja";
            Strings.Password = "Parool";

            //Root page
            Strings.Search = "Otsi";
            Strings.AddTrack = "Jälgi osalejat";

            //Participants
            Strings.Km = "km";

            //Item picker
            Strings.PickDisplayItems = "Vali kaardil kuvatavad asukohad";

            //Extra data alert
            Strings.NetworkingFailedTitle = "Võrgupäring ebaõnnestus";
            Strings.NetworkingFailedBody = "Palun kontrollige telefoni internetiühendust ning proovige uuesti.";

            Strings.NotParticipatingTitle = "Ei saa jälgimist alustada";
            Strings.NotParticipatingBody = "Tundub, et sa ei osale ühelgi suuremal tulevatest võistlustest.";
            Strings.AppNotInstalled = "Valitud rakendus ei ole paigaldatud.";

            Strings.Cancel = "Sulge";
            Strings.Retry = "Uuesti";

            Strings.DenyTracking = "Lõpeta jagamine";
            Strings.AllowTracking = "Jaga minu asukohta";

            Strings.UserNotFoundError = "Vale kasutajanimi";
            Strings.PasswordIncorrectError = "Vale parool";

            Strings.NoUserBody = "Kasutaja asukoht on teadmata.";
            Strings.Close = "Sulge";

            Strings.Navigate31 = "Navigeeri Arulasse";
            Strings.Navigate63 = "Navigeeri Tehvandile";

            Strings.UsernameFieldEmpty = "Ei tohi olla tühi";
            Strings.PasswordFieldEmpty = "Ei tohi olla tühi";

            Strings.Parking = "Parkla";
            Strings.Info = "Info, sekretariaat";
            Strings.ChangingRoom = "Riietusruumid";
            Strings.Luggage = "Pakihoid";
            Strings.Greasing = "Suuskade määrimine";
            Strings.Toilet = "Tualett";
            Strings.Bus = "Bussipeatus";
            Strings.Press = "Press";
            Strings.Team = "Meeskondade parkla";
            Strings.Medical = "Meditsiin";
            Strings.Food = "Toitlustus";
            Strings.Shops = "Kaubandusala";
            Strings.SkiStorage = "Suusahoidla";
            Strings.Results = "Ajavõtt";
            Strings.ParkinglotPress = "Pressi parkla";
            Strings.LostAndFound = "Kaotatud ja leitud asjad";
            Strings.Protocol = "Protokollid";
            Strings.Washing = "Pesemine";
            Strings.Start = "Start";
            Strings.Entrance = "Sissepääs";
            Strings.StartNumbers = "Stardinumbrid";
            Strings.Finish = "Finiš";
            Strings.Drink = "Jook";
            Strings.Tourism = "Turism";
            Strings.Petrol = "Bensiinijaam";
            Strings.Diplomas = "Diplomid";
            Strings.Rewards = "Autasustamine";
            Strings.FootPath = "Jalgrada";
            Strings.BicycleMechanic = "Rattaabi";
            Strings.BicycleWash = "Rattapesu (ainult halva ilma korral)";
            Strings.TrashStart = "Prügiala algus";
            Strings.TrashEnd = "Prügiala lõpp";
            Strings.SpectatingArea = "Hea pealtvaatamiskoht";
            Strings.BikeStorage = "Rattahoidla";
            Strings.Relay = "Teatemaraton";
            Strings.Relay1 = "Teate 1. vahetus";
            Strings.Relay2 = "Teate 2. vahetus";
            Strings.Relay3 = "Teate 3. vahetus";
            Strings.KidsEvent = "Lasteüritused";
            Strings.RaceCenter = "Võistluskeskus";
            Strings.SpectatorsArea = "Pealtvaatamisala";
            Strings.CoffeeStation = "Kohvipunkt";
            Strings.LocationRationaleTitle = "Asukoht vajalik";
            Strings.LocationRationaleBody = "Vaja on luba, et teie asukohta kaardil näidata";
            Strings.AllLocationRationaleBody = "Asukoha jagamiseks peab asukoha ligipääs olema 'Alati' lubatud";
            Strings.NoResults = "Tundub, et {0} ei ole veel ühelgi võistlusel osalenud. Edu talle esimesel!";
            Strings.CompetitionHistory = "Võistluste tulemused";
            Strings.VisitEstonia = "footer_est";
            Strings.ChooseNavigatingApp = "Vali navigeerimise rakendus";
            Strings.OpenTrack = "AR";
            Strings.OpenTrackLong = "Avatud Rada";

            Strings.ScheduleDisclaimerNormal = "NB! Juhul kui ilmaolude tõttu maratoni distantse lühendatakse, kontrolli uuendatud programmi meie kodulehelt ";
            // The link text is identical in both languages; only the sentence before it is
            // translated.
            Strings.ScheduleDisclaimerLink = "www.seltavex.example";

            //Notifications
            Strings.NotificationTitle = "Info";
            Strings.NotificationDescription = "Äpp jälgib ja edastab sinu asukohta infot";
        }

        public static void TestStrings()
        {
        }
    }
}
