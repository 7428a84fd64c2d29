/*
 * Persists user, login, language and map view settings through the cross-platform settings plugin;
 * the password goes to secure storage instead. Each property reads or writes storage directly on
 * every access, with no caching, and falls back to a default when its key is missing.
 * ParticipantId and ContestantNumber are plain in-memory values. ClearLoginInfo resets the stored
 * account fields.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Plugin.SecureStorage;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
    public static class SettingsManager
    {
        #region Keys

        /// <summary>
        /// These are the stored codes for the two languages; SelectedLanguage maps them to and from
        /// LanguageValue.
        /// </summary>
        const string EstLanguageKey = "est";
        const string EngLanguageKey = "eng";

        const string LoggedInKey = "logged_in";
        const string PersonIdKey = "person_id";
        const string ParticipantIdKey = "participant_id";
        const string ContestantNumberKey = "contestant_number";

        const string EmailKey = "email";
        const string PasswordKey = "password";
        const string LanguageKey = "language";

        const string FirstNameKey = "first_name";
        const string LastNameKey = "last_name";
        const string CountryKey = "country";

        const string MapSpanLatitudeKey = "map_latitude";
        const string MapSpanLongitudeKey = "map_longitude";
        const string MapSpanLatitudeDegreesKey = "map_latitude_deg";
        const string MapSpanLongitudeDegreesKey = "map_longitude_deg";

        #endregion

        /// <summary>
        /// Evaluated on every use, so each property reads CrossSettings.Current at call time.
        /// </summary>
        static ISettings AppSettings => CrossSettings.Current;

        public static bool LoggedIn
        {
            get { return AppSettings.GetValueOrDefault(LoggedInKey, false); }
            set { AppSettings.AddOrUpdateValue(LoggedInKey, value); }
        }

        public static int PersonId
        {
            get { return AppSettings.GetValueOrDefault(PersonIdKey, 0); }
            set { AppSettings.AddOrUpdateValue(PersonIdKey, value); }
        }

        /// <summary>
        /// Not persisted: starts at 0 in each process run, and ClearLoginInfo does not touch it.
        /// </summary>
        public static int ParticipantId { get; set; }

        public static int ContestantNumber { get; set; }

        public static string Email
        {
            get { return AppSettings.GetValueOrDefault(EmailKey, string.Empty); }
            set { AppSettings.AddOrUpdateValue(EmailKey, value); }
        }

        public static string Password
        {
            // Kept in CrossSecureStorage rather than AppSettings; reads as an empty string when
            // nothing has been saved.
            get { return CrossSecureStorage.Current.GetValue(PasswordKey, string.Empty); }
            set { CrossSecureStorage.Current.SetValue(PasswordKey, value); }
        }

        public static string FirstName
        {
            get { return AppSettings.GetValueOrDefault(FirstNameKey, string.Empty); }
            set { AppSettings.AddOrUpdateValue(FirstNameKey, value); }
        }

        public static string LastName
        {
            get { return AppSettings.GetValueOrDefault(LastNameKey, string.Empty); }
            set { AppSettings.AddOrUpdateValue(LastNameKey, value); }
        }

        public static string Country
        {
            get { return AppSettings.GetValueOrDefault(CountryKey, string.Empty); }
            set { AppSettings.AddOrUpdateValue(CountryKey, value); }
        }

        /// <summary>
        /// Always joins with a space, so with no names stored the result is a single space.
        /// </summary>
        public static string FullName => FirstName + " " + LastName;

        public static LanguageValue SelectedLanguage
        {
            get
            {
                // A missing key defaults to the "est" code, and any stored code other than "eng"
                // also reads as Est.
                string languageCode = AppSettings.GetValueOrDefault(LanguageKey, EstLanguageKey);

                if (languageCode == EngLanguageKey)
                    return LanguageValue.Eng;

                return LanguageValue.Est;
            }

            set
            {
                // Any value other than Eng is stored as the "est" code.
                string languageCode = EstLanguageKey;

                if (value == LanguageValue.Eng)
                    languageCode = EngLanguageKey;

                AppSettings.AddOrUpdateValue(LanguageKey, languageCode);
            }
        }

        public static MapSpan MapSpan
        {
            get
            {
                // Each component defaults to NaN when it has never been saved, so before the first
                // write the span is built from NaN values.
                double latitude = AppSettings.GetValueOrDefault(MapSpanLatitudeKey, double.NaN);
                double longitude = AppSettings.GetValueOrDefault(MapSpanLongitudeKey, double.NaN);
                double latitudeDegrees = AppSettings.GetValueOrDefault(MapSpanLatitudeDegreesKey, double.NaN);
                double longitudeDegrees = AppSettings.GetValueOrDefault(MapSpanLongitudeDegreesKey, double.NaN);

                return new MapSpan(new Position(latitude, longitude), latitudeDegrees, longitudeDegrees);
            }

            set
            {
                // Stores the centre and the span degrees as four separate doubles, which the
                // getter reassembles.
                AppSettings.AddOrUpdateValue(MapSpanLatitudeKey, value.Center.Latitude);
                AppSettings.AddOrUpdateValue(MapSpanLongitudeKey, value.Center.Longitude);
                AppSettings.AddOrUpdateValue(MapSpanLatitudeDegreesKey, value.LatitudeDegrees);
                AppSettings.AddOrUpdateValue(MapSpanLongitudeDegreesKey, value.LongitudeDegrees);
            }
        }

        public static void ClearLoginInfo()
        {
            // Language, map span, ParticipantId and ContestantNumber are left unchanged. The
            // password is overwritten with an empty string in secure storage, not removed.
            LoggedIn = false;
            PersonId = 0;
            Email = string.Empty;
            Password = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            Country = string.Empty;
        }
    }
}
