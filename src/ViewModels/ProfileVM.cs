using AlveNix.Mellalio.Core.Agent;

namespace AlveNix.Mellalio.Tray.ViewModels
{
    /// <summary>
    /// A profile (a group of devices) as the device list shows it.
    /// </summary>
    internal class ProfileVM
    {
        public ProfileVM(Profile profile)
        {
            Profile = profile;
        }

        public Profile Profile { get; private set; }

        public override string ToString()
        {
            return Profile.Name;
        }
    }
}
