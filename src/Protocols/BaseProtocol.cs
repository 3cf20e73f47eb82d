using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Protocols
{
    public enum Quality
    {
        Poor,
        Medium,
        Great
    }

    /// <summary>
    /// A remote takeover session shown by a client control: it connects to the relay's port on
    /// this machine and reports the session's course.
    /// </summary>
    internal abstract class BaseProtocol : IDisposable
    {
        public event EventHandler Connected;
        public event EventHandler LoginComplete;
        public event EventHandler<EventArgs> Disconnected;

        /// <summary>
        /// The client control that shows the session.
        /// </summary>
        public abstract Control Control { get; }

        public abstract bool IsConnected { get; }

        public Size ResolutionSuggest { get; set; }

        public virtual Quality Quality { get; set; }

        public abstract void Connect();

        public abstract void Disconnect();

        public void Dispose()
        {
            Control.Dispose();
        }

        protected void OnConnected()
        {
            Connected?.Invoke(this, EventArgs.Empty);
        }

        protected void OnLoginComplete()
        {
            LoginComplete?.Invoke(this, EventArgs.Empty);
        }

        protected void OnDisconnected(EventArgs e)
        {
            Disconnected?.Invoke(this, e);
        }
    }

    internal static class ProtocolFactory
    {
        /// <summary>
        /// A protocol of the comms type for the relay's port on this machine.
        /// </summary>
        public static BaseProtocol Instance(global::AlveNix.Mellalio.Core.Communications.CommsTypeEnum commsType, int port)
        {
            if (commsType == global::AlveNix.Mellalio.Core.Communications.CommsTypeEnum.VNC)
                return new VncProtocol { Port = port };
            return new RdpProtocol { Port = port };
        }
    }
}
