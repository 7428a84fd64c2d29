/*
 * Stores one string setting under a fixed key through the CrossSettings plugin. Reading returns an
 * empty string when nothing has been saved yet.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace SeltaVex.Helpers
{
    public static class Settings
    {
        const string SettingsKey = "settings_key";
        static readonly string SettingsDefault = string.Empty;

        /// <summary>
        /// CrossSettings.Current is read on every access, not cached.
        /// </summary>
        static ISettings AppSettings => CrossSettings.Current;

        public static string GeneralSettings
        {
            get => AppSettings.GetValueOrDefault (SettingsKey, SettingsDefault);
            set => AppSettings.AddOrUpdateValue (SettingsKey, value);
        }
    }
}
