using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Gui;
using AlveNix.Mellalio.Tray.Shell;

namespace AlveNix.Mellalio.Tray
{
    internal static class Program
    {
        /// <summary>
        /// Connects to the server, shows the main window, and runs until it closes. The server's
        /// commands are read from standard input meanwhile.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            var server = new StandInServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            CoreLink.Connect(server);
            GuiImpl.Instance.Shell = new TrayShell(server);
            GuiImpl.Instance.Show(true);
            new Thread(() => server.ReadCommands(Console.In)) { IsBackground = true }.Start();
            Application.Run(GuiImpl.Instance.MainForm);
        }
    }
}
