/*
 * Shows one user's mapped network drives as a header row (user icon, name, add and remove buttons)
 * with one row per drive beneath it, each row holding a checkbox, the drive name and its remote
 * host. DrawMappedDrives builds the rows from the group's Drives list on the UI thread and sizes
 * the control to fit them. Checking a row shows the remove button, and clicking that button raises
 * RemoveMappedDrive for each checked row. The add button raises AddMappedDrive once its dialog
 * returns OK. Neither click changes the list; the results come back through Add and Remove, which
 * update the list under a lock and redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent.MappedDrives;
using AlveNix.Mellalio.Tray.Interfaces;
using AlveNix.Mellalio.Tray.Util;
using AlveNix.Mellalio.Tray.Properties;
using System.Drawing;

namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    internal partial class MappedDriveControl : UserControl, IUserActivityNotifier
    {
        private readonly RemoteMappedDrivesContent _parent;
        private readonly MappedDriveGroup _group;

        /// <summary>
        /// Guards _group.Drives in Contains, Add and Remove.
        /// </summary>
        private readonly object syncRoot = new object();

        public MappedDriveControl(RemoteMappedDrivesContent parent, MappedDriveGroup group)
        {
            InitializeComponent();
            _parent = parent;
            _group = group;
            lblUsername.Text = group.Username;
            DrawMappedDrives(false);

            // InitializeComponent attached btnAdd_Click and btnRemove_Click first, so those run
            // before OnUserActivity on each click.
            btnAdd.Click += OnUserActivity;
            btnRemove.Click += OnUserActivity;
        }

        public event RemoveMappedDriveHandler RemoveMappedDrive;

        public event AddMappedDriveHandler AddMappedDrive;

        public event EventHandler UserActivityEvent;

        public void OnAddMappedDrive(AddMappedDriveEventArgs args)
        {
            // Copying the delegate to a local means a subscriber detaching between the null check
            // and the call cannot cause a null invocation.
            var handler = AddMappedDrive;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        public void OnRemoveMappedDrive(RemoveMappedDriveEventArgs args)
        {
            var handler = RemoveMappedDrive;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Forwards with a null sender and null args, so subscribers learn only that activity
        /// happened, not which control caused it.
        /// </summary>
        private void OnUserActivity(object sender, EventArgs eventArgs)
        {
            if (UserActivityEvent != null)
                UserActivityEvent(null, null);
        }

        public MappedDriveGroup Group
        {
            get { return _group; }
        }

        /// <summary>
        /// With cleanUp true, every drive row drawn earlier (a panel tagged with a NetworkDrive) is
        /// removed and disposed first. The header tblGroup is kept because its Tag is not a
        /// NetworkDrive. The constructor passes false because no rows exist yet.
        /// </summary>
        private void DrawMappedDrives(bool cleanUp)
        {
            Action action = () =>
                {
                    // New rows start unchecked, so nothing is selected for removal after a redraw.
                    btnRemove.Visible = false;

                    if (cleanUp)
                    {
                        foreach (var ctl in Controls.OfType<TableLayoutPanel>().Where(a => a.Tag is NetworkDrive).ToList())
                        {
                            Controls.Remove(ctl);
                            ctl.Dispose();
                        }
                    }

                    if (_group.Drives.Count > 0)
                    {
                        int i = 1;
                        // Rows stack below the header, and y sums their heights. With a 35-pixel
                        // header and three 25-pixel rows, y ends at 110 and the control becomes
                        // 112 tall.
                        int y = tblGroup.Height;

                        // Sorts the shared list in place, so the group's own order changes too,
                        // not just the display.
                        _group.Drives.Sort((d1, d2) => d1.DriveLetter.CompareTo(d2.DriveLetter));

                        foreach (var drive in _group.Drives)
                        {
                            var lbl = CreateMappedDriveLabel(drive, y);
                            y += lbl.Height;

                            i++;
                            Controls.Add(lbl);
                        }

                        Size = new Size(Size.Width, y + 2);
                    }
                    else
                    {
                        Size = new Size(Size.Width, tblGroup.Height);
                    }
                };

            // Invoke runs the action synchronously on the UI thread. When Add or Remove call from
            // another thread while holding syncRoot, the redraw therefore finishes before the lock
            // is released.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// The row and its checkbox are tagged with the drive. Each label carries a (row, drive)
        /// tuple so a click on it can reach the row's checkbox. DisableBtnRemove, btnRemove_Click
        /// and lblDriveName_Click all expect that checkbox at cell (0, 0).
        /// </summary>
        private TableLayoutPanel CreateMappedDriveLabel(NetworkDrive drive, int height)
        {
            TableLayoutPanel tblItem = new TableLayoutPanel
            {
                ColumnCount = 3
            };
            tblItem.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 31f));
            tblItem.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 31f));
            tblItem.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350f));
            tblItem.RowCount = 1;
            tblItem.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            tblItem.Dock = DockStyle.Bottom;
            tblItem.Height = 25;
            tblItem.Width = 395;
            tblItem.Margin = new Padding(3);
            tblItem.Tag = drive;

            CheckBox cb = new CheckBox()
            {
                Checked = false,
                Dock = DockStyle.Fill,
                CheckAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding(0, 1, 0, 0),
                FlatStyle = FlatStyle.Flat,
                Tag = drive
            };

            Label lblDriveName = new Label
            {
                Text = drive.Name,
                TextAlign = ContentAlignment.MiddleLeft,
                Dock = DockStyle.Left,
                AutoSize = true,
                Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point),
                Tag = Tuple.Create(tblItem, drive),
                ForeColor = AEMUIHelper.Grey102
            };

            Label lblDriveAddress = new Label
            {
                Text = drive.RemoteHost,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point),
                Tag = Tuple.Create(tblItem, drive),
                Margin = new Padding(0, 3, 3, 3),
                ForeColor = AEMUIHelper.Grey102
            };

            lblDriveAddress.Click += lblDriveName_Click;
            lblDriveName.Click += lblDriveName_Click;
            // CheckedChanged fires for user clicks and also for code changes from label clicks and
            // btnRemove_Click, so the remove button's visibility follows every change.
            cb.CheckedChanged += cbRemove_Click;

            tblItem.Controls.Add(cb, 0, 0);
            tblItem.Controls.Add(lblDriveName, 1, 0);
            tblItem.Controls.Add(lblDriveAddress, 2, 0);

            return tblItem;
        }

        /// <summary>
        /// Makes the remove button visible only if at least one drive row's checkbox is still
        /// checked; the scan stops at the first one found.
        /// </summary>
        private void DisableBtnRemove()
        {
            bool found = false;

            foreach (var ctl in Controls.OfType<TableLayoutPanel>())
            {
                if (ctl.Tag is NetworkDrive)
                {
                    var cb = ctl.GetControlFromPosition(0, 0) as CheckBox;

                    if (cb != null && cb.Checked)
                    {
                        found = true;
                        break;
                    }
                }
            }

            btnRemove.Visible = found;
        }

        /// <summary>
        /// Clicking a row's name or host toggles its checkbox, which in turn runs cbRemove_Click.
        /// </summary>
        private void lblDriveName_Click(object sender, EventArgs args)
        {
            var ctl = sender as Control;

            if (ctl != null)
            {
                var tuple = ctl.Tag as Tuple<TableLayoutPanel, NetworkDrive>;

                if (tuple != null)
                {
                    var cb = tuple.Item1.GetControlFromPosition(0, 0) as CheckBox;

                    if (cb != null)
                    {
                        cb.Checked = !cb.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// A check can show the button directly. An uncheck needs a full rescan, because other rows
        /// may still be checked.
        /// </summary>
        void cbRemove_Click(object sender, EventArgs eventArgs)
        {
            var ctl = (CheckBox)sender;

            if (!ctl.Checked)
            {
                DisableBtnRemove();
            }
            else
            {
                btnRemove.Visible = true;
            }
        }

        /// <summary>
        /// Builds a non-forced removal request for each checked row.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (var ctl in Controls.OfType<TableLayoutPanel>())
            {
                if (ctl.Tag is NetworkDrive)
                {
                    var cb = ctl.GetControlFromPosition(0, 0) as CheckBox;

                    if (cb != null && cb.Checked)
                    {
                        var args = new RemoveMappedDriveEventArgs
                        {
                            Request = new RemoveNetworkDriveRequest
                            {
                                Drive = ctl.Tag as NetworkDrive,
                                Force = false
                            }
                        };

                        // The row is disabled and unchecked before the event is raised, so it
                        // cannot be picked again while the request is pending. It stays on screen
                        // until Remove redraws. Each uncheck also triggers DisableBtnRemove
                        // through CheckedChanged.
                        ctl.Enabled = false;
                        cb.Checked = false;
                        OnRemoveMappedDrive(args);
                    }
                }
            }

            DisableBtnRemove();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes, and activity inside the dialog
            // is forwarded like the buttons' own.
            using (var newDrive = new NewMappedDrive(_group.Username))
            {
                newDrive.UserActivityEvent += OnUserActivity;

                if (newDrive.ShowDialog(this) == DialogResult.OK)
                {
                    var args = new AddMappedDriveEventArgs {Request = newDrive.Request};
                    OnAddMappedDrive(args); 
                }
            }
        }

        internal bool Contains(NetworkDrive drive)
        {
            lock (syncRoot)
            {
                // Uses List.Contains, so a match depends on how NetworkDrive defines equality.
                return _group.Drives.Contains(drive);
            }
        }

        public void Remove(NetworkDrive drive)
        {
            lock (syncRoot)
            {
                // Redraws only when the drive was found; removing an absent drive does nothing.
                if (_group.Drives.Remove(drive))
                {
                    DrawMappedDrives(true);
                }
            }
        }

        public void Add(NetworkDrive drive)
        {
            lock (syncRoot)
            {
                // A drive already in the list is ignored, so a duplicate add causes no redraw.
                if (!_group.Drives.Contains(drive))
                {
                    _group.Drives.Add(drive);
                    _group.Drives.Sort((d1, d2) => d1.DriveLetter.CompareTo(d2.DriveLetter));
                    DrawMappedDrives(true);
                }
            }
        }
    }
}
