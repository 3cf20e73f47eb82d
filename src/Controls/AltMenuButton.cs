using System.Windows.Forms;
using System.ComponentModel;
using AlveNix.Mellalio.Tray.Properties;
using System.Drawing;

namespace AlveNix.Mellalio.Tray.Controls
{
    /// <summary>
    /// This button control is a button that shows a ContextMenuStrip when pressed.
    /// </summary>
    public class AltMenuButton : Button
    {
        /// <summary>
        /// Caches the applied look so ResetLayout and ActiveLayout reassign the image and colours
        /// only on a real change.
        /// </summary>
        private volatile LayoutType layoutType;
        private volatile bool clicked;
        private volatile bool menuStripActive;
        private ContextMenuStrip menuStrip;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AltMenuButton()
        {
            FlatStyle = FlatStyle.Flat;

            ResetLayout();
        }

        /// <summary>
        /// This is the drop-down menu that appears when the button is pressed.
        /// </summary>
        [DefaultValue(null), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ContextMenuStrip MenuStrip
        {
            // Handlers are moved off the old strip before the new one is hooked, so a replaced
            // strip no longer drives this button.
            set
            {
                if (menuStrip != null)
                {
                    menuStrip.Opening -= MenuStrip_Opening;
                    menuStrip.Closed -= MenuStrip_Closed;
                    menuStrip.MouseLeave -= MenuStrip_MouseLeave;
                }

                menuStrip = value;

                if (menuStrip != null)
                {
                    menuStrip.Opening += MenuStrip_Opening;
                    menuStrip.Closed += MenuStrip_Closed;
                    menuStrip.MouseLeave += MenuStrip_MouseLeave;
                }
            }
            get
            {
                return menuStrip;
            }
        }

        private void MenuStrip_Opening(object sender, System.EventArgs e)
        {
            menuStripActive = true;
        }

        /// <summary>
        /// Leaving the open menu closes it; the Closed handler then restores the resting look.
        /// </summary>
        private void MenuStrip_MouseLeave(object sender, System.EventArgs e)
        {
            if (MenuStrip != null && menuStripActive)
            {
                MenuStrip.Close();
            }
        }

        /// <summary>
        /// menuStripActive is cleared before the layout reset so a later leave or click sees the
        /// menu as closed.
        /// </summary>
        private void MenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            menuStripActive = false;
            if (MenuStrip != null)
            {
                ResetLayout();
            }
        }

        /// <summary>
        /// Handle the mouse down event.
        /// </summary>
        /// <param name="eventArgs">Mouse event arguments.</param>
        protected override void OnMouseDown(MouseEventArgs eventArgs)
        {
            // Without a menu, the button behaves as a plain Button.
            if (MenuStrip == null)
            {
                base.OnMouseDown(eventArgs);
                return;
            }

            // Only the left button toggles; other buttons are ignored and do not reach the base
            // handler.
            if (eventArgs.Button == MouseButtons.Left)
            {
                // see if the menu is currently closed
                if (!clicked)
                {
                    // flip the clicked field, switch to the active background, display the custom menu
                    clicked = true;

                    ActiveLayout();

                    if (!menuStripActive)
                    {
                        // Opens the menu just below the button's bottom edge.
                        MenuStrip.Show(this, 0, Height);
                    }
                }
                else // the menu is open
                {
                    // reset the clicked field, switch back to the default background
                    clicked = false;

                    ResetLayout();
                }
            }
        }

        /// <summary>
        /// Handle the mouse enter event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            if (MenuStrip == null)
            {
                base.OnMouseEnter(e);
                return;
            }

            // Entering always starts a fresh toggle cycle, so the next left click opens the menu.
            ActiveLayout();

            clicked = false;
        }

        /// <summary>
        /// Handle the mouse leave event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (MenuStrip == null)
            {
                base.OnMouseLeave(e);
                return;
            }

            // While the menu is open the button keeps its active look even after the pointer moves
            // onto the menu.
            if (!menuStripActive)
            {
                ResetLayout();
            }
        }

        private void ResetLayout()
        {
            // Both layouts set FlatAppearance colours equal to BackColor so hover and press show
            // no extra colour.
            if (layoutType != LayoutType.Reset)
            {
                layoutType = LayoutType.Reset;

                Image      = Resources.menu_alt_white;
                BackColor  = Color.FromArgb(55, 101, 151);
                FlatAppearance.BorderSize = 0;
                FlatAppearance.BorderColor      = BackColor;
                FlatAppearance.MouseDownBackColor = BackColor;
                FlatAppearance.MouseOverBackColor = BackColor;
            }
        }

        private void ActiveLayout()
        {
            if (layoutType == LayoutType.Reset)
            {
                layoutType = LayoutType.Active;

                Image      = Resources.menu_alt_gray;
                BackColor  = Color.White;
                FlatAppearance.BorderColor      = Color.White;
                FlatAppearance.MouseDownBackColor = Color.White;
                FlatAppearance.MouseOverBackColor = Color.White;
            }
        }

        private enum LayoutType
        {
            Active,
            Reset
        }
    }
}
