using ViewerX;

namespace AlveNix.Mellalio.Tray.Protocols
{
    /// <summary>
    /// A VNC session through the VNC client control.
    /// </summary>
    internal class VncProtocol : BaseProtocol
    {
        private readonly VncViewerControl _viewer = new VncViewerControl();

        public VncProtocol()
        {
            _viewer.OnConnected += (s, e) =>
            {
                OnConnected();
                OnLoginComplete();
            };
        }

        public int Port { get; set; }

        public override System.Windows.Forms.Control Control
        {
            get { return _viewer; }
        }

        public override bool IsConnected
        {
            get { return _viewer.Connected; }
        }

        public bool MultiMonitorSupport
        {
            get { return _viewer.MonitorCount > 1; }
        }

        public bool ViewOnly
        {
            set { _viewer.ViewOnly = value; _viewer.Invalidate(); }
        }

        public bool RemoteInputEnabled
        {
            set { _viewer.DisableRemoteInput = !value; _viewer.Invalidate(); }
        }

        public ColorDepth ColorDepth
        {
            set { _viewer.ColorDepth = (int)value; _viewer.Invalidate(); }
        }

        public override Quality Quality
        {
            get { return base.Quality; }
            set { base.Quality = value; _viewer.Quality = (int)value; _viewer.Invalidate(); }
        }

        public void RefreshScreen()
        {
            _viewer.RequestRefresh();
        }

        public void SwitchMonitor()
        {
            _viewer.SwitchMonitor();
        }

        public override void Connect()
        {
            _viewer.HostIP = "127.0.0.1";
            _viewer.Port = Port;
            _viewer.ConnectAsync();
        }

        public override void Disconnect()
        {
            _viewer.Disconnect();
            OnDisconnected(System.EventArgs.Empty);
        }
    }
}
