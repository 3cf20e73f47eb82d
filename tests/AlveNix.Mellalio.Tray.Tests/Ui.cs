using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Gui;
using AlveNix.Mellalio.Tray.ViewModels;
using AlveNix.Mellalio.Tray.Shell;

namespace AlveNix.Mellalio.Tray.Tests
{
    /// <summary>
    /// The program's UI thread for the tests: the program is started on it as Program.Main does,
    /// and each test works on it through Run.
    /// </summary>
    internal static class Ui
    {
        private static Control _control;

        /// <summary>
        /// Starts the UI thread once. (Not a static constructor: the thread reads this class's
        /// fields while it starts.)
        /// </summary>
        private static void StartThread()
        {
            if (_control != null) return;
            var ready = new ManualResetEvent(false);
            Exception failed = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var control = new Control();
                    control.CreateControl();
                    _control = control;
                }
                catch (Exception ex)
                {
                    failed = ex;
                }
                ready.Set();
                if (failed == null) Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            if (failed != null) throw new InvalidOperationException("The UI thread did not start.", failed);
        }

        public static StandInServer Server { get; private set; }

        public static DeviceForm Form
        {
            get { return (DeviceForm)GuiImpl.Instance.MainForm; }
        }

        /// <summary>
        /// Starts the program afresh against a new stand-in server.
        /// </summary>
        public static void Start()
        {
            StartThread();
            Run(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                GuiImpl.Instance.Close();
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
                Server = new StandInServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
                CoreLink.Connect(Server);
                GuiImpl.Instance.Shell = new TrayShell(Server);
                GuiImpl.Instance.Show(true);
            });
        }

        /// <summary>
        /// Selects the device and opens the tool on it, as the Tools menu does; returns the pad.
        /// </summary>
        public static T Open<T>(string hostName, RemoteToolActivatedArgs tool) where T : BaseContent
        {
            return Run(() =>
            {
                Form.SelectedDevice = Form.DeviceList.Devices.Single(d => d.HostName == hostName);
                Form.ActivateTool(tool);
                return Form.Pads.OfType<T>().Single(p => p.DeviceWorkPadVM.Device.HostName == hostName && ((RemoteToolPadVM)p.DeviceWorkPadVM).RemoteTool == tool.RemoteTool);
            });
        }

        /// <summary>
        /// The control of that name inside the window or pad.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A private field of a pad, such as a menu item, which Find does not reach.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Clicks a control that has no PerformClick, such as a picture: it raises its own Click.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Presses a key in the control as the message loop delivers it: the control and its form
        /// may take the key first (Tab moves the focus), else the control gets it.
        /// </summary>
        public static void Key(Control control, Keys key)
        {
            var message = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            if (control.PreProcessControlMessage(ref message) != PreProcessControlState.MessageProcessed)
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { message });
        }

        /// <summary>
        /// Presses the left mouse button in the middle of the control and lets it go, as the
        /// message loop delivers the two (MouseDown, Click, MouseUp).
        /// </summary>
        public static void Press(Control control)
        {
            var middle = (IntPtr)((control.Height / 2 << 16) | control.Width / 2);
            foreach (var message in new[] { Message.Create(control.Handle, 0x201, (IntPtr)1, middle), Message.Create(control.Handle, 0x202, IntPtr.Zero, middle) })
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { message });
        }

        /// <summary>
        /// Calls a private event handler of a pad, as the control it listens to would.
        /// </summary>
        public static void Raise(object owner, string handler, EventArgs args)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, args });
        }

        /// <summary>
        /// Closes the task dialog that opens next (now, or later inside a modal loop) and returns
        /// its text.
        /// </summary>
        public static string CloseTaskDialog(Action action = null, DialogResult answer = DialogResult.Cancel)
        {
            string text = null;
            WhenOpen<Form>(dialog =>
            {
                text = Find<Label>(dialog, "lblText").Text;
                dialog.DialogResult = answer;
            }, "TaskDialog");
            if (action != null) Run(action);
            WaitFor(() => text != null);
            return text;
        }

        /// <summary>
        /// Once a window of that type is open (for instance a modal dialog about to be shown),
        /// works in it on the UI thread. It stops looking after 30 seconds.
        /// </summary>
        public static void WhenOpen<T>(Action<T> action, string name = null) where T : Form
        {
            WhenOpen(action, name, DateTime.Now.AddSeconds(30));
        }

        private static void WhenOpen<T>(Action<T> action, string name, DateTime until) where T : Form
        {
            _control.BeginInvoke(new Action(() =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (name == null || f.Name == name || f.GetType().Name == name));
                if (form != null)
                    action(form);
                else if (DateTime.Now < until)
                    WhenOpen(action, name, until);
            }));
        }

        public static void Run(Action action)
        {
            _control.Invoke(action);
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)_control.Invoke(func);
        }

        /// <summary>
        /// Waits, while the UI thread runs, until the condition holds on it.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException("The condition did not come true.");
                Thread.Sleep(50);
            }
        }
    }
}
