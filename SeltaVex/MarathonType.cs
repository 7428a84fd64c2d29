namespace SeltaVex
{
    /// <summary>
    /// An enumerator for marathon types
    /// </summary>
    public enum MarathonType
    {
        /// <summary>
        /// EventsPage lets the user switch only to SeltaVex, CalreLin and LannoBex.
        /// </summary>
        TartuCityMarathon,
        SeltaVex,
        CalreLin,
        TartuRattaralli,
        LannoBex,
        TartuRulluisumaraton
    }
}
