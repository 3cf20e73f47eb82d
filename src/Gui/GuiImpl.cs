/*
 * Bridges background callers and the tray's Windows Forms windows: one lazily created instance
 * owns a hidden control whose window handle fixes the UI thread, and Show, Close and each
 * notification method first re-invoke themselves on that thread through Invoke when InvokeRequired
 * is true. Once on the UI thread, notifications go to the device form if one is open and are
 * otherwise dropped, except chat messages, which fall back to one chat window per device session.
 * A stored GUI policy suppresses several notifications in on-demand mode and is reapplied to the
 * device form every time Show runs.
 */
using System;
using System.ComponentModel;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Tray;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Interfaces;
using System.Collections.Generic;
using AlveNix.Mellalio.Tray.ViewModels;
using System.Windows.Forms;
using System.Drawing;

namespace AlveNix.Mellalio.Tray.Gui
{
    internal class GuiImpl : IGui
    {
        public static IGui Instance
        {
            get
            {
                // Creates the instance on first read; because the constructor creates _control's
                // handle, the thread that first reads this property becomes the thread every later
                // call is marshalled to, so it should be the UI thread that runs the message loop.
                if (_guiImpl == null)
                    _guiImpl = new GuiImpl();
                return _guiImpl;
            }
        }

        public ClientLoginSession LoginSession
        {
            get { return _loginSession; }
            set { _loginSession = value; }
        }

        public Form MainForm
        {
            get { return _mainForm; }
        }

        internal void _mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the reference when the device form closes, so the next Show builds a fresh
            // form and notifications stop going to the closed one.
            _mainForm = null;
        }

        public IShell Shell
        {
            get
            {
                return _shell;
            }

            set
            {
                _shell = value;
            }
        }

        public void Show(bool bringToFront)
        {
            // For an existing form, a minimized window is restored to the last state recorded by
            // LocationChanged; otherwise, with bringToFront set, the form is cycled through
            // Minimized and back around Show before Activate. Example: a maximized form behind
            // other windows, Show(true) sets Minimized, shows it, sets Maximized again, then
            // activates it.
            bool minimize = false;

            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<bool>(Show), new object[] { bringToFront });
                return;
            }

            if (_mainForm == null)
            {
                _mainForm = new DeviceForm();
                _mainForm.FormClosed += _mainForm_FormClosed;
                _mainForm.LocationChanged += _mainForm_LocationChanged;
            }
            else
            {
                if (_mainForm.WindowState == FormWindowState.Minimized)
                {
                    _mainForm.WindowState = _mainFormState;
                }
                else if (bringToFront)
                {
                    minimize = true;
                }
            }

            if (minimize)
                _mainForm.WindowState = FormWindowState.Minimized;

            _mainForm.Show();

            if (minimize)
                _mainForm.WindowState = _mainFormState;

            _mainForm.Activate();

            if (_guiPolicy != null)
            {
                // Reapplies the stored policy so a newly created form gets the same policy the
                // previous one had.
                GuiPolicyChanged(_guiPolicy);
            }
        }

        public void Close()
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action(this.Close));
                return;
            }

            if (_mainForm != null)
            {
                _mainForm.Close();
                _mainForm = null;
            }
        }

        /// <summary>
        /// Non-generic delegate nested in this class, so new Action(this.Close) binds to it, while
        /// Action&lt;T&gt; and Action&lt;T1, T2&gt; still resolve to the System generic delegates
        /// by their type-argument count.
        /// </summary>
        private delegate void Action();

        internal void _mainForm_LocationChanged(object sender, EventArgs e)
        {
            // Records the window state only while not minimized, so Show never restores the form
            // to Minimized; the recorded value starts as Normal.
            if (_mainForm.WindowState != FormWindowState.Minimized)
                _mainFormState = _mainForm.WindowState;
        }

        public Point Position
        {
            get
            {
                // Falls back to (0, 0) when no device form exists.
                if (_mainForm != null)
                    return new Point(_mainForm.Left, _mainForm.Top);
                else
                    return new Point(0, 0);
            }
        }

        public void CsmRto(TunnelAgentArgs tunnelArgs)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<TunnelAgentArgs>(CsmRto), new object[] { tunnelArgs });
                return;
            }

            // In on-demand mode this call, CsmConnectToDevice, CmdShell and SupportRequestReceived
            // are ignored, while tunnel, relay, loopback, status, scan and chat notifications
            // still reach the form.
            if (_guiPolicy != null && _guiPolicy.OnDemand) return;

            if (_mainForm != null)
                _mainForm.CsmRto(tunnelArgs);
        }

        public void CsmNetworkTunnel(TunnelAgentArgs tunnelArgs)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<TunnelAgentArgs>(CsmNetworkTunnel), new object[] { tunnelArgs });
                return;
            }

            if (_mainForm != null)
                _mainForm.CsmNetworkTunnel(tunnelArgs);
        }

        public void CsmConnectToDevice(TunnelAgentArgs tunnelArgs)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<TunnelAgentArgs>(CsmConnectToDevice), new object[] { tunnelArgs });
                return;
            }

            if (_guiPolicy != null && _guiPolicy.OnDemand) return;

            if (_mainForm != null)
                _mainForm.CsmConnectToDevice(tunnelArgs);
        }

        public void DirectOk(string deviceSessionId, bool ok)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<string, bool>(DirectOk), new object[] { deviceSessionId, ok });
                return;
            }

            if (_mainForm != null)
                _mainForm.DirectOk(deviceSessionId, ok);
        }

        public void OnlineStatusChanged(bool online)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new OnlineStatusInvokeDelegate(OnlineStatusChanged), new object[] { online });
                return;
            }

            if (_mainForm != null)
                _mainForm.OnlineStatusChanged(online);
        }

        /// <summary>
        /// Named delegate used only to marshal OnlineStatusChanged; it has the same shape as
        /// Action&lt;bool&gt;.
        /// </summary>
        private delegate void OnlineStatusInvokeDelegate(bool online);

        public void CmdShell(CmdShellData cmdShellData)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new CmdShellInvokeDelegate(CmdShell), new object[] { cmdShellData });
                return;
            }

            if (_guiPolicy != null && _guiPolicy.OnDemand) return;

            if (_mainForm != null)
                _mainForm.CmdShell(cmdShellData);
        }

        private delegate void CmdShellInvokeDelegate(CmdShellData cmdShellData);

        public void RelayRemoved(string deviceSession)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<string>(RelayRemoved), new object[] { deviceSession });
                return;
            }
            if (_mainForm != null)
                _mainForm.RelayRemoved(deviceSession);
        }

        public void ReEnableRemoteDesktop(string deviceSession)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<string>(ReEnableRemoteDesktop), new object[] { deviceSession });
                return;
            }
            if (_mainForm != null)
                _mainForm.ReEnableRemoteDesktop(deviceSession);
        }

        public void LocalLoopbackDied(TaskEventArgs tea)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<TaskEventArgs>(LocalLoopbackDied), new object[] { tea });
                return;
            }

            if (_mainForm != null)
                _mainForm.LocalLoopbackDied(tea);
        }

        public void ProxyLoopbackDied(TaskEventArgs tea)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<TaskEventArgs>(ProxyLoopbackDied), new object[] { tea });
                return;
            }

            _mainForm?.ProxyLoopbackDied(tea);
        }

        public void NetworkControlLog(TaskEventArgs tea)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<TaskEventArgs>(NetworkControlLog), new object[] { tea });
                return;
            }

            _mainForm?.NetworkControlLog(tea);
        }

        public void ChatMessageReceived(string deviceSession, ChatMessage chatMessage)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<string, ChatMessage>(ChatMessageReceived), new object[] { deviceSession, chatMessage });
                return;
            }

            // The device form gets the message first and reports whether it took it; only when it
            // did not, or no form is open, does a separate chat window show the message.
            bool messageReceivedByMainForm = false;
            if (_mainForm != null)
            {
                messageReceivedByMainForm = _mainForm.ChatMessageReceived(deviceSession, chatMessage);
            }

            if (!messageReceivedByMainForm)
            {
                //Maintain a list of chat forms
                ChatForm cf = null;
                // One chat window per device session, found by session id; its entry is removed
                // when that window closes, so a later message from the same session opens a new
                // window.
                if (_chatForms.ContainsKey(deviceSession)) cf = _chatForms[deviceSession];

                if (cf == null)
                {
                    cf = new ChatForm();
                    cf.RemoteSessionId = deviceSession;

                    // Each message typed in this window is sent as a ChatMessage carrying the
                    // local Windows user name; the request runs on a background worker so the UI
                    // thread is not blocked while it waits, and the outcome is handed back to the
                    // chat control.
                    cf.chatControl.MessageSent += (object e, ChatArgs a) =>
                    {
                        using (var worker = new BackgroundWorker())
                        {
                            var message = 
                                new AlveNix.Mellalio.Core.Agent.ChatMessage()
                                {
                                    Text = a.MessageState.Message.Text, 
                                    UserName = System.Environment.UserName
                                };

                            worker.DoWork += (s, args) =>
                            {
                                this.Shell.CsLinkManage.Request(deviceSession, message, false);
                            };

                            worker.RunWorkerCompleted += (s, args) =>
                            {
                                // Delivered is true only when the background request threw no
                                // exception; Date is the local time when the request finished, not
                                // when it was typed.
                                var state = new ChatMessageState()
                                {
                                    Message = message,
                                    Delivered = args.Error == null,
                                    Date = System.DateTime.Now,
                                    Mine = true,
                                    RemoteSession = deviceSession
                                };

                                cf.chatControl.MessageSentResponse(state);
                            };

                            worker.RunWorkerAsync();

                        }
                    };

                    // The title uses the sender name from the message that opened the window and
                    // is not updated by later messages.
                    cf.Text = "Chat with " + chatMessage.UserName;
                    cf.FormClosed += (object sender, FormClosedEventArgs e) =>
                    {
                        // Removes by the form's own RemoteSessionId, which matches the dictionary
                        // key set just below.
                        _chatForms.Remove((sender as ChatForm).RemoteSessionId);
                    };

                    _chatForms[deviceSession] = cf;
                }

                // A minimized chat window is brought back to Normal before it is shown and
                // activated, so an incoming message is always visible.
                if (cf.WindowState == FormWindowState.Minimized)
                    cf.WindowState = FormWindowState.Normal;

                cf.Show();
                cf.Activate();
                cf.ChatMessageReceived(deviceSession, chatMessage);

                // Puts the cursor in the reply box so the user can answer right away.
                cf.chatControl.txtChatMessage.Focus();
                cf.chatControl.txtChatMessage.Select();
            }
        }

        public Control GetControl()
        {
            return _control;
        }

        public void GuiPolicyChanged(GuiPolicy policy)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<GuiPolicy>(GuiPolicyChanged), new object[] { policy });
                return;
            }

            // Forwards before storing; the stored value drives the on-demand checks above and is
            // reapplied by every Show.
            if (_mainForm != null)
                _mainForm.GuiPolicyChanged(policy);

            _guiPolicy = policy;
        }

        public void SupportRequestReceived(string deviceKey)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<string>(SupportRequestReceived), new object[] { deviceKey });
                return;
            }

            if (_guiPolicy != null && _guiPolicy.OnDemand) return;

            if (_mainForm != null)
                _mainForm.SupportRequestReceived(deviceKey);
        }

        public void NetworkScanDeviceReceived(NetworkResourceFoundArgs args)
        {
            if (_control.InvokeRequired)
            {
                _control.Invoke(new Action<NetworkResourceFoundArgs>(NetworkScanDeviceReceived), new object[] { args });
                return;
            }

            if (_mainForm != null)
                _mainForm.NetworkScanDeviceReceived(args);
        }

        private GuiImpl()
        {
            // Creating the handle here lets InvokeRequired and Invoke compare against the
            // constructing thread; without a handle, InvokeRequired reports false from any thread
            // and calls would run on the caller's thread.
            _control.CreateControl();
        }

        private IShell _shell;
        private DeviceForm _mainForm;
        private FormWindowState _mainFormState = FormWindowState.Normal;
        /// <summary>
        /// Open chat windows keyed by device session id, filled and emptied only on the UI thread
        /// inside ChatMessageReceived.
        /// </summary>
        private Dictionary<string, ChatForm> _chatForms = new Dictionary<string, ChatForm>();
        private ClientLoginSession _loginSession = null;
        private bool _shownLoggedInWarning = false;
        private GuiPolicy _guiPolicy = null;

        // a control whose window handle is used to marshal calls to the Gui onto the UI thread
        private System.Windows.Forms.Control _control = new System.Windows.Forms.Control();
        private static GuiImpl _guiImpl;
    }
}
