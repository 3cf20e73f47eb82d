/*
 * Event data that hands subscribers the profile view model involved in a profile refresh.
 */
using System;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Gui
{
    class ProfileRefreshedEventArgs : EventArgs
    {
        public ProfileRefreshedEventArgs(ProfileVM profileVM)
        {
            Profile = profileVM;
        }

        public ProfileVM Profile { get; private set; }
    }
}
