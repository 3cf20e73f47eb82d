using System;
using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Interfaces;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Base of the device pads: a document docked in the main window's DockPanel, with a line at
    /// its foot that shows the last error.
    /// </summary>
    internal class BaseContent : DockContent, IDeviceWorkPadView, IUserActivityNotifier
    {
        private readonly DockPanel _dockPanel;
        private readonly Label lblError;
        protected ErrorProvider errorProvider;

        public BaseContent(DeviceWorkPadVM deviceWorkPadVM, DockPanel dockPanel)
        {
            DeviceWorkPadVM = deviceWorkPadVM;
            _dockPanel = dockPanel;
            errorProvider = new ErrorProvider();
            DockAreas = DockAreas.Document | DockAreas.Float;
            lblError = new Label { Dock = DockStyle.Bottom, ForeColor = Color.DarkRed, Visible = false, AutoEllipsis = true };
            Controls.Add(lblError);
        }

        public event EventHandler ConnectDevice;
        public event EventHandler<WorkPadDockChangedArgs> WorkPadDockChanged;
        public event EventHandler UserActivityEvent;

        public DeviceWorkPadVM DeviceWorkPadVM { get; private set; }

        public string Description { get; set; }

        /// <summary>
        /// The error the pad shows, or null.
        /// </summary>
        public string ErrorText
        {
            get { return lblError.Visible ? lblError.Text : null; }
        }

        /// <summary>
        /// Docks the pad as a document of the main window.
        /// </summary>
        public new virtual void Show()
        {
            Show(_dockPanel, DockState.Document);
        }

        /// <summary>
        /// Shows the error over the pad's foot; null takes it away.
        /// </summary>
        public virtual void Error(string message)
        {
            lblError.Text = message;
            lblError.Visible = message != null;
            lblError.BringToFront();
        }

        public void SetActivated()
        {
            Activate();
        }

        protected void OnUserActivity(object sender, EventArgs e)
        {
            UserActivityEvent?.Invoke(sender, e);
        }
    }
}
