/*
 * The kinds of place a map location can mark, from parking and toilets to start, finish and
 * checkpoints. No values are assigned explicitly, so each member's integer is its position in this
 * list.
 */
namespace SeltaVex
{
    /// <summary>
    /// An enumerato for map location types.
    /// </summary>
    public enum MapLocationType
    {
        /// <summary>
        /// Unknown comes first and is therefore 0, the default value of an unset MapLocationType
        /// field.
        /// </summary>
        Unknown,
        Parking,
        Info,
        ChangingRoom,
        Luggage,
        Greasing,
        Toilet,
        Bus,
        Press,
        Team,
        Medical,
        Food,
        Shops,
        SkiStorage,
        Results,
        ParkinglotPress,
        LostAndFound,
        Protocol,
        Washing,
        Start,
        Entrance,
        StartNumbers,
        Finish,
        Drink,
        Tourism,
        Petrol,
        Diplomas,
        Awards,
        CheckPoint,
        FootPath,
        WorldLoppet,
        BicycleMechanic,
        BicycleWash,
        TrashStart,
        TrashEnd,
        SpectatingArea,
        BikeStorage,
        Subaru,
        ParkinglotVip,
        ParkinglotDisabled,
        ParkinglotTeam,
        ParkinglotSponsor,
        ParkinglotOrganizers
    }
}
