/*
 * Carries one request's details as event arguments, with every value set once in the constructor
 * and exposed as readonly fields, so handlers cannot reassign them afterwards.
 */
using AlveNix.Mellalio.Core.Communications;
using System;

namespace AlveNix.Mellalio.Tray.Core
{
    /// <summary>
    /// Requests remote take over of CSM Home
    /// </summary>
    class CsmRtoArgs : EventArgs
    {
        public readonly string Username;
        public readonly string Password;
        public readonly string DeviceSession;
        public readonly string HostName;

        public readonly CommsTypeEnum CommsType;

        public readonly long Id;

        /// <summary>
        /// Stores each argument exactly as given, with no null or range checks.
        /// </summary>
        public CsmRtoArgs(string username, string password, string deviceSession, string hostName, CommsTypeEnum commsType, long id)
        {
            Username = username;
            Password = password;
            DeviceSession = deviceSession;
            HostName = hostName;
            CommsType = commsType;
            Id = id;
        }
    }
}
