// Stand-in for the RDP client (MSTSCLib ActiveX) and the VNC client (ViewerX ActiveX), and for
// the far end of a relay link: a client connects to the relay's port on 127.0.0.1 and the relay
// answers for the device (RDP logon against data/accounts.txt, VNC screen greeting).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace MSTSCLib
{
    public interface IMsTscAx
    {
        string Server { get; set; }
        string UserName { get; set; }
        short Connected { get; }
        int DesktopWidth { get; set; }
        int DesktopHeight { get; set; }
        void Connect();
        void Disconnect();
    }

    public interface IMsRdpClientNonScriptable2
    {
        string ClearTextPassword { set; }
    }

    public interface IMsRdpClientNonScriptable4
    {
        bool EnableCredSspSupport { get; set; }
    }

    /// <summary>
    /// Draws whom it is logged on as, and where.
    /// </summary>
    public class RdpClientControl : Control, IMsTscAx, IMsRdpClientNonScriptable2, IMsRdpClientNonScriptable4
    {
        private TcpClient _client;
        private string _password;

        public string Server { get; set; }
        public int AdvancedPort { get; set; }
        public string UserName { get; set; }
        public bool ConnectToServerConsole { get; set; }
        public bool PromptForCredentials { get; set; }
        public bool EnableCredSspSupport { get; set; }
        public int DesktopWidth { get; set; }
        public int DesktopHeight { get; set; }
        public string ConnectedTo { get; private set; }

        public string ClearTextPassword
        {
            set { _password = value; }
        }

        public short Connected
        {
            get { return (short)(_client != null ? 1 : 0); }
        }

        public event EventHandler OnConnected;
        public event EventHandler OnLoginComplete;
        public event EventHandler<int> OnDisconnected;

        /// <summary>
        /// Connects and logs on; a refused logon ends in disconnect reason 2055.
        /// </summary>
        public void Connect()
        {
            string answer;
            try
            {
                _client = new TcpClient(Server, AdvancedPort);
                var stream = _client.GetStream();
                var writer = new StreamWriter(stream) { AutoFlush = true };
                writer.WriteLine("RDP " + UserName + " " + _password + (ConnectToServerConsole ? " console" : ""));
                answer = new StreamReader(stream).ReadLine() ?? "CLOSED";
            }
            catch (SocketException ex)
            {
                _client = null;
                OnDisconnected?.Invoke(this, ex.ErrorCode);
                return;
            }
            OnConnected?.Invoke(this, EventArgs.Empty);
            if (answer.StartsWith("OK "))
            {
                ConnectedTo = answer.Substring(3);
                Invalidate();
                OnLoginComplete?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                Disconnect(2055);
            }
        }

        public void Disconnect()
        {
            Disconnect(1);
        }

        private void Disconnect(int reason)
        {
            if (_client == null) return;
            _client.Close();
            _client = null;
            ConnectedTo = null;
            Invalidate();
            OnDisconnected?.Invoke(this, reason);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.SteelBlue);
            TextRenderer.DrawText(e.Graphics, ConnectedTo ?? "Not connected", Font, ClientRectangle, Color.White);
        }
    }
}

namespace ViewerX
{
    /// <summary>
    /// Draws the screen it is connected to and how it shows it.
    /// </summary>
    public class VncViewerControl : Control
    {
        private TcpClient _client;
        private string _screen;

        public string HostIP { get; set; }
        public int Port { get; set; }
        public bool ViewOnly { get; set; }
        public bool DisableRemoteInput { get; set; }
        public int ColorDepth { get; set; }
        public int Quality { get; set; }
        public int Monitor { get; private set; }
        public int MonitorCount { get; private set; }
        public int Refreshes { get; private set; }

        public bool Connected
        {
            get { return _client != null; }
        }

        public event EventHandler OnConnected;

        public void ConnectAsync()
        {
            _client = new TcpClient(HostIP, Port);
            var stream = _client.GetStream();
            new StreamWriter(stream) { AutoFlush = true }.WriteLine("VNC");
            var greeting = (new StreamReader(stream).ReadLine() ?? "").Split(' ');
            _screen = greeting.Length > 1 ? greeting[1] : "?";
            MonitorCount = greeting.Length > 2 ? int.Parse(greeting[2]) : 1;
            Invalidate();
            OnConnected?.Invoke(this, EventArgs.Empty);
        }

        public void Disconnect()
        {
            _client?.Close();
            _client = null;
            Invalidate();
        }

        public void RequestRefresh()
        {
            Refreshes++;
            Invalidate();
        }

        public void SwitchMonitor()
        {
            Monitor = (Monitor + 1) % Math.Max(1, MonitorCount);
            Invalidate();
        }

        public string Description
        {
            get
            {
                return _client == null ? "Not connected"
                    : string.Format("{0}, monitor {1} of {2}, {3}, {4} colours, quality {5}, refreshed {6} times",
                        _screen, Monitor + 1, MonitorCount, ViewOnly ? "view only" : DisableRemoteInput ? "remote input off" : "remote input on",
                        new[] { "full", "256", "64", "8" }[ColorDepth], Quality, Refreshes);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.DarkSlateGray);
            TextRenderer.DrawText(e.Graphics, Description, Font, ClientRectangle, Color.White);
        }
    }
}
