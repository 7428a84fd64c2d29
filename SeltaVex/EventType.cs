/*
 * The kinds of event: relay race, tournament, and Unknown.
 */
namespace SeltaVex
{
    public enum EventType
    {
        RelayRace,
        Tournament,
        Unknown
    }
}
