/*
 * Wraps one DeviceListBox that fills the control and passes its items, selection and profile
 * expand/collapse through to callers. Typed views of the items are built by scanning the list on
 * each read, so they are snapshots rather than live collections.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Gui
{
    public class DeviceListControl : UserControl
    {
        public DeviceListControl()
        {
            InitializeComponent();
        }

        internal ListBox.ObjectCollection Items
        {
            get { return lb.Items; }
            // Replaces every item with the contents of another collection; the old items are
            // cleared first.
            set { lb.Items.Clear(); lb.Items.AddRange(value); }
        }

        internal List<DeviceVM> Devices
        {
            // Returns a new list of only the DeviceVM items, in display order, skipping profiles
            // and any other objects; changing the returned list does not change the list box.
            get
            {
                var devices = new List<DeviceVM>();

                foreach (var x in lb.Items)
                {
                    if (x is DeviceVM)
                        devices.Add(x as DeviceVM);
                }

                return devices;
            }
        }

        internal List<ProfileVM> Profiles
        {
            get
            {
                var profiles = new List<ProfileVM>();

                foreach (var x in lb.Items)
                {
                    if (x is ProfileVM)
                        profiles.Add(x as ProfileVM);
                }

                return profiles;
            }
        }

        internal void ProfileExpanded()
        {
            // Refresh repaints the owner-drawn list right after the list box updates its profile
            // state; ProfileCollapsed does the same.
            lb.ProfileExpanded();
            lb.Refresh();
        }

        internal void ProfileCollapsed()
        {
            lb.ProfileCollapsed();
            lb.Refresh();
        }

        internal void Insert(int index, object value)
        {
            lb.Items.Insert(index, value);
        }

        internal  void RemoveAt(int index)
        {
            lb.Items.RemoveAt(index);
        }

        internal void Add(object item)
        {
            lb.Items.Add(item);
        }

        internal void Clear()
        {
            lb.Items.Clear();
        }

        internal void Remove(object item)
        {
            lb.Items.Remove(item);
        }

        internal object SelectedItem
        {
            get { return lb.SelectedItem; }
            set { lb.SelectedItem = value; }
        }

        internal int SelectedIndex
        {
            get
            {
                return lb.SelectedIndex;
            }

            set
            {
                lb.SelectedIndex = value;
            }
        }

        internal DeviceListBox Control
        {
            get { return lb; }
        }

        internal bool ContainsDevice(DeviceVM device)
        {
            // Compares with Equals against a freshly built Devices list, so each call scans every
            // item and matching follows DeviceVM's own Equals.
            return Devices.Any(d => d.Equals(device));
        }

        private void InitializeComponent()
        {
            this.lb = new AlveNix.Mellalio.Tray.Gui.DeviceListBox();
            this.SuspendLayout();

            this.lb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lb.FormattingEnabled = true;
            this.lb.Location = new System.Drawing.Point(0, 0);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(369, 329);
            this.lb.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lb.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lb);
            this.Name = "DeviceListControl";
            this.Size = new System.Drawing.Size(369, 329);
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DeviceListBox lb;
    }
}
