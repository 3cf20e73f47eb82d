using System;
using System.IO;
using AlveNix.Mellalio.Tray.CredentialsStorage;
using AlveNix.Mellalio.Tray.Core;
using MSTSCLib;

namespace AlveNix.Mellalio.Tray.Protocols
{
    /// <summary>
    /// A remote desktop session through the RDP client control.
    /// </summary>
    internal class RdpProtocol : BaseProtocol
    {
        public const string StoreFileName = "RdpCredentials.xml";

        private static CredentialStore<RDPCredential> _credentialStore;
        private readonly RdpClientControl _client = new RdpClientControl();

        public RdpProtocol()
        {
            _client.OnConnected += (s, e) => OnConnected();
            _client.OnLoginComplete += (s, e) => OnLoginComplete();
            _client.OnDisconnected += (s, reason) => OnDisconnected(new RtoDisconnectedEventArgs(reason, 0, reason == 2055 ? "Login failed" : "Disconnected (" + reason + ")"));
        }

        /// <summary>
        /// The remembered RDP credentials, read from the store file on first use.
        /// </summary>
        public static CredentialStore<RDPCredential> TheCredentialStore
        {
            get
            {
                if (_credentialStore == null)
                {
                    Directory.CreateDirectory(CredentialStoreAccess<RDPCredential>.SettingsDir);
                    _credentialStore = CredentialStoreAccess<RDPCredential>.Load(StoreFileName);
                }
                return _credentialStore;
            }
        }

        public override System.Windows.Forms.Control Control
        {
            get { return _client; }
        }

        public override bool IsConnected
        {
            get { return _client.Connected != 0; }
        }

        public bool CanEnableNLA
        {
            get { return true; }
        }

        public bool EnableNLA
        {
            get { return _client.EnableCredSspSupport; }
            set { _client.EnableCredSspSupport = value; }
        }

        public int Port { get; set; }

        public bool UseConsoleSession { get; set; }

        public bool PromptForCredentials { get; set; }

        public void Logon(string user, string password)
        {
            _client.UserName = user;
            _client.ClearTextPassword = password;
            Connect();
        }

        public override void Connect()
        {
            _client.Server = "127.0.0.1";
            _client.AdvancedPort = Port;
            _client.ConnectToServerConsole = UseConsoleSession;
            _client.PromptForCredentials = PromptForCredentials;
            _client.DesktopWidth = ResolutionSuggest.Width;
            _client.DesktopHeight = ResolutionSuggest.Height;
            _client.Connect();
        }

        public override void Disconnect()
        {
            _client.Disconnect();
        }
    }
}
