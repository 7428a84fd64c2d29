/*
 * The two languages, Est and Eng, taken by ISchedule.LoadLanguage.
 */
namespace SeltaVex
{
    public enum LanguageValue
    {
        Est,
        Eng
    }
}
