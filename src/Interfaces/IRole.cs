using System.Collections.Generic;

namespace AlveNix.Mellalio.Tray.Interfaces
{
    interface IRole
    {
        string Name { get; }
        IEnumerable<IPermission> Permissions { get; }
        long Id { get; }
        bool HasPermission(IPermission permission);
    }
}
