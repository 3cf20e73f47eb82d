/*
 * Draws a list box whose DeviceVM items each show the host name in bold with the description in
 * regular text beneath it, using variable-height owner drawing. OnMeasureItem and GetItemSize give
 * each row a height equal to the two text heights added together, and the same measurements feed
 * the horizontal scroll extent. That extent is recomputed whenever an item is measured and
 * whenever a Win32 message that adds, inserts, deletes or clears items arrives. A transparent
 * BackColor is imitated by painting with the parent's background colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.ViewModels;

namespace AlveNix.Mellalio.Tray.Controls {
    public class AddNotesListbox : ListBox {
        private bool _IsTransparent;
        private bool _HighlightAll;
        private Brush BackBrush;
        /// <summary>
        /// When on, every item is painted in the highlight colours whatever its selection state;
        /// Refresh repaints at once so the change shows.
        /// </summary>
        public void HighlightAll(bool highlight) {
            _HighlightAll = highlight;
            this.Refresh();
        }
        /// <summary>
        /// The getter reports Transparent while the base keeps a real colour, because the brush
        /// below needs an opaque fill. The parent's colour is copied only at assignment time,
        /// falling back to SystemColors.Window when there is no parent yet.
        /// </summary>
        public override Color BackColor {
            get {
                return _IsTransparent ? Color.Transparent : base.BackColor;
            }
            set {
                if (value == Color.Transparent) {
                    _IsTransparent = true;
                    base.BackColor = this.Parent == null ? SystemColors.Window : this.Parent.BackColor;
                }
                else {
                    _IsTransparent = false;
                    base.BackColor = value;
                }
                // The old brush is released before a new one is built from the effective colour,
                // so each assignment keeps exactly one live BackBrush.
                if (BackBrush != null) { BackBrush.Dispose(); }
                BackBrush = new SolidBrush(base.BackColor);
                this.Invalidate();
            }
        }
        /// <summary>
        /// Only OwnerDrawVariable is accepted, since the drawing and per-item measuring below
        /// depend on it; the property is hidden from the designer grid.
        /// </summary>
        [Browsable(false)]
        public override DrawMode DrawMode {
            get {
                return base.DrawMode;
            }
            set {
                if (value != DrawMode.OwnerDrawVariable) {
                    throw (new Exception("Invalid value for DrawMode property"));
                }
                base.DrawMode = value;
            }
        }
        public AddNotesListbox() {
            InitializeComponent();
            DrawMode = DrawMode.OwnerDrawVariable;
            // Setting BackColor here creates BackBrush before the first paint.
            BackColor = SystemColors.Window;
        }
        protected override void OnDrawItem(DrawItemEventArgs e) {
            int maxIndex = this.Items.Count - 1;
            // An index outside the items, such as -1 on an empty list, fills the whole client area
            // with the background and draws nothing else.
            if (e.Index < 0 || e.Index > maxIndex) {
                e.Graphics.FillRectangle(this.BackBrush, this.ClientRectangle);
                return;
            }
            Rectangle r = e.Bounds;
            bool selected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                                || _HighlightAll;

            if (selected) {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
            }
            else {
                e.Graphics.FillRectangle(BackBrush, r);
            }

            // Disabled and grayed items use a shared system brush; only the brush made in the last
            // branch is owned here and disposed after drawing.
            Brush foreBrush;
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled) {
                foreBrush = SystemBrushes.GrayText;
            }
            else if ((e.State & DrawItemState.Grayed) == DrawItemState.Grayed) {
                foreBrush = SystemBrushes.GrayText;
            }
            else {
                foreBrush = new SolidBrush(selected ? SystemColors.HighlightText : this.ForeColor);
            }

            // Items that are not DeviceVM get only the background fill and focus rectangle.
            DeviceVM item = this.Items[e.Index] as DeviceVM;
            if (item != null) {
                // The control font is reused when it is already bold; otherwise a bold copy is
                // made and disposed below.
                var boldFont = this.Font.Bold ? this.Font : new Font(this.Font, FontStyle.Bold);
                Size hostWidth;
                if (item.Device.HostName != null && item.Device.HostName.Length > 0) {
                    hostWidth = TextRenderer.MeasureText(item.Device.HostName, boldFont);
                }
                else {
                    hostWidth = TextRenderer.MeasureText(string.Empty, boldFont);
                }
                e.Graphics.DrawString(item.Device.HostName, boldFont, foreBrush, new PointF(r.X, r.Top));

                var tipFont = this.Font.Bold ? new Font(this.Font, FontStyle.Regular) : this.Font;
                // The description goes directly under the host name, offset by the measured host
                // height.
                e.Graphics.DrawString(item.Device.Description, tipFont, foreBrush, new PointF(r.X, r.Top + hostWidth.Height));
                if (boldFont != this.Font) { boldFont.Dispose(); }
                if (tipFont != this.Font) { tipFont.Dispose(); }
            }
            if (foreBrush != SystemBrushes.GrayText) { foreBrush.Dispose(); }
            e.DrawFocusRectangle();
        }
        /// <summary>
        /// Each item's height comes from GetItemSize. The scroll extent is set to the widest item
        /// only when that is wider than the control, and to 0 otherwise.
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e) {
            if (e.Index >= 0 && e.Index < Items.Count) {
                Size size = GetItemSize(e.Index);
                e.ItemWidth = size.Width;
                e.ItemHeight = size.Height;

                int hExtent = GetWidestItem();

                if (hExtent > this.Width) {
                    HorizontalExtent = hExtent;
                }
                else {
                    HorizontalExtent = 0;
                }
            }
            base.OnMeasureItem(e);
        }
        /// <summary>
        /// The extent is recomputed before the base handler processes the item-changing message.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m) {
            if (m.Msg == LB_ADDSTRING || m.Msg == LB_INSERTSTRING
                                        || m.Msg == LB_DELETESTRING || m.Msg == LB_RESETCONTENT) {
                int widestItem = GetWidestItem();
                if (widestItem > this.Width) {
                    HorizontalExtent = widestItem;
                }
                else {
                    HorizontalExtent = 0;
                }
            }

            base.WndProc(ref m);
        }
        /// <summary>
        /// Measures the host name in bold and the description in regular style, matching how
        /// OnDrawItem draws them. Width is the larger of the two and height is their sum: a host of
        /// 120x15 and a description of 200x13 give 200x28. A non-DeviceVM item yields an empty
        /// Size.
        /// </summary>
        private Size GetItemSize(int index) {
            Size size = new Size();
            DeviceVM item = this.Items[index] as DeviceVM;
            if (item != null) {
                Size hostWidth;
                if (item.Device.HostName != null && item.Device.HostName.Length > 0) {
                    if (!this.Font.Bold) {
                        using (Font boldFont = new Font(this.Font, FontStyle.Bold))
                            hostWidth = TextRenderer.MeasureText(item.Device.HostName, boldFont);
                    }
                    else {
                        hostWidth = TextRenderer.MeasureText(item.Device.HostName, this.Font);
                    }
                }
                else {
                    hostWidth = TextRenderer.MeasureText(string.Empty, this.Font);
                }

                Size notesWidth;
                if (item.Device.Description != null && item.Device.Description.Length > 0) {
                    if (this.Font.Bold) {
                        using (Font regularFont = new Font(this.Font, FontStyle.Regular))
                            notesWidth = TextRenderer.MeasureText(item.Device.Description, regularFont);
                    }
                    else {
                        notesWidth = TextRenderer.MeasureText(item.Device.Description, this.Font);
                    }
                }
                else {
                    notesWidth = TextRenderer.MeasureText(string.Empty, this.Font);
                }
                size.Width = (hostWidth.Width > notesWidth.Width ? hostWidth.Width : notesWidth.Width);
                size.Height = hostWidth.Height + notesWidth.Height;
            }
            return size;
        }
        /// <summary>
        /// Returns 0 for an empty list; every item is measured on each call.
        /// </summary>
        private int GetWidestItem() {
            int hExtent = 0;

            for (int i = 0; i < Items.Count; i++) {
                Size size = GetItemSize(i);
                if (size.Width > hExtent) {
                    hExtent = size.Width;
                }
            }
            return hExtent;
        }
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // BackBrush belongs to this control and is released along with the components
            // container.
            if (disposing && BackBrush != null) { BackBrush.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Win32 list box message identifiers that WndProc watches for changes to the item list.
        /// </summary>
        private const int LB_ADDSTRING = 0x0180;
        private const int LB_INSERTSTRING = 0x0181;
        private const int LB_DELETESTRING = 0x0182;
        private const int LB_RESETCONTENT = 0x0184;
    }
}
