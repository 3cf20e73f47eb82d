namespace AlveNix.Mellalio.Tray.Interfaces
{
    interface IPermission
    {
        string Name { get; }
    }
}
