/*
 * Device fields that can be addressed: three named ones, thirty numbered custom slots, then
 * LastUser. Values follow declaration order, so HostName is 0, Custom1 is 3, Custom30 is 32 and
 * LastUser is 33.
 */
namespace AlveNix.Mellalio.Tray.Gui
{
    public enum DeviceField
    {
        HostName,
        Description,
        SiteName,
        Custom1,
        Custom2,
        Custom3,
        Custom4,
        Custom5,
        Custom6,
        Custom7,
        Custom8,
        Custom9,
        Custom10,
        Custom11,
        Custom12,
        Custom13,
        Custom14,
        Custom15,
        Custom16,
        Custom17,
        Custom18,
        Custom19,
        Custom20,
        Custom21,
        Custom22,
        Custom23,
        Custom24,
        Custom25,
        Custom26,
        Custom27,
        Custom28,
        Custom29,
        Custom30,
        LastUser
    }
}
