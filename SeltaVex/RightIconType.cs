/*
 * Three right-side icon choices: close, track participants, check.
 */
namespace SeltaVex
{
    public enum RightIconType
    {
        Close,
        TrackParticipants,
        Check
    }
}
