/*
 * Holds a role's name, id and permission set, all fixed in the constructor, and answers whether a
 * given permission is among them.
 */
using System.Collections.Generic;
using System.Linq;
using AlveNix.Mellalio.Tray.Interfaces;

namespace AlveNix.Mellalio.Tray.Model
{
    internal class Role : IRole
    {
        public Role(string name, IEnumerable<IPermission> permissions, long id)
        {
            Name = name;
            Permissions = permissions;
            Id = id;
        }

        public string Name { get; private set; }
        public IEnumerable<IPermission> Permissions { get; private set; }
        public long Id { get; private set; }
        public bool HasPermission(IPermission permission)
        {
            // Matches on Name equality rather than object identity, so a separate permission
            // instance with the same Name counts as held.
            return Permissions.FirstOrDefault(p => p.Name.Equals(permission.Name)) != null;
        }
    }
}
