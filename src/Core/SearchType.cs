/*
 * Internal enum of three search targets; Favourite is 0 and the default.
 */
namespace AlveNix.Mellalio.Tray.Core
{
    enum SearchType
    {
        Favourite,
        Profile,
        Device
    }
}
