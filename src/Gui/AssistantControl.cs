using System.Windows.Forms;
using AlveNix.Mellalio.Core.Settings;
using AlveNix.Mellalio.Core.Windows;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Core.Http;
using System.ComponentModel;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Overlay of up to three numbered arrow hints on a background image. ChangeAssistantState
    /// picks which hints are shown and fills in their localized text.
    /// </summary>
    public class AssistantControl : UserControl
    {
        private IContainer components = null;
        private System.Windows.Forms.Panel pnlDefault;
        private System.Windows.Forms.Label lblArrowDesc1;
        private System.Windows.Forms.Label lblArrowDesc2;
        private AlveNix.Mellalio.Tray.Controls.TransparentImage arrow2;
        private AlveNix.Mellalio.Tray.Controls.TransparentImage arrow1;
        private System.Windows.Forms.Label lblArrow2;
        private System.Windows.Forms.Label lblArrow1;
        private System.Windows.Forms.Label lblArrowDesc3;
        private AlveNix.Mellalio.Tray.Controls.TransparentImage arrow3;
        private System.Windows.Forms.Label lblArrow3;

        /// <summary>
        /// Each BringToFront raises the control above all its siblings in pnlDefault. The last call
        /// wins, so lblArrowDesc3 ends up topmost and each hint's labels sit above its arrow.
        /// </summary>
        public AssistantControl()
        {
            InitializeComponent();
            arrow1.BringToFront();
            lblArrow1.BringToFront();
            lblArrowDesc1.BringToFront();
            arrow2.BringToFront();
            lblArrow2.BringToFront();
            lblArrowDesc2.BringToFront();
            arrow3.BringToFront();
            lblArrow3.BringToFront();
            lblArrowDesc3.BringToFront();
        }

        /// <summary>
        /// Slot 1 is shared: it shows connections when logged in and device information in
        /// asDeviceInfo. Slot 3 is used only for the login hint. Any other state leaves visibility
        /// and text as they were, including the designer placeholders "1", "2" and "3" before the
        /// first call.
        /// </summary>
        public void ChangeAssistantState(AssistantState assistantState)
        {
            switch (assistantState)
            {
                // Slot 2 text is set only here; the other states hide it.
                case AssistantState.asLoggedIn:
                    arrow1.Visible = true;
                    lblArrow1.Visible = true;
                    lblArrowDesc1.Visible = true;
                    arrow2.Visible = true;
                    lblArrow2.Visible = true;
                    lblArrowDesc2.Visible = true;
                    arrow3.Visible = false;
                    lblArrow3.Visible = false;
                    lblArrowDesc3.Visible = false;
                    lblArrow1.Text = Properties.Resources.assistant_connections;
                    lblArrowDesc1.Text = Properties.Resources.assistant_connectionsexplain;
                    lblArrow2.Text = Properties.Resources.assistant_search;
                    lblArrowDesc2.Text = Properties.Resources.assistant_searchexplain;
                    break;

                case AssistantState.asLoggedOut:
                    arrow1.Visible = false;
                    lblArrow1.Visible = false;
                    lblArrowDesc1.Visible = false;
                    arrow2.Visible = false;
                    lblArrow2.Visible = false;
                    lblArrowDesc2.Visible = false;
                    arrow3.Visible = true;
                    lblArrow3.Visible = true;
                    lblArrowDesc3.Visible = true;
                    lblArrow3.Text = Properties.Resources.assistant_login;
                    lblArrowDesc3.Text = Properties.Resources.assistant_loginexplain;
                    break;

                case AssistantState.asDeviceInfo:
                    arrow1.Visible = true;
                    lblArrow1.Visible = true;
                    lblArrowDesc1.Visible = true;
                    arrow2.Visible = false;
                    lblArrow2.Visible = false;
                    lblArrowDesc2.Visible = false;
                    arrow3.Visible = false;
                    lblArrow3.Visible = false;
                    lblArrowDesc3.Visible = false;
                    lblArrow1.Text = Properties.Resources.assistant_compinfo;
                    lblArrowDesc1.Text = Properties.Resources.assistant_compinfoexplain;
                    break;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.pnlDefault = new System.Windows.Forms.Panel();
            this.lblArrowDesc3 = new System.Windows.Forms.Label();
            this.arrow3 = new AlveNix.Mellalio.Tray.Controls.TransparentImage();
            this.lblArrow3 = new System.Windows.Forms.Label();
            this.lblArrowDesc1 = new System.Windows.Forms.Label();
            this.lblArrowDesc2 = new System.Windows.Forms.Label();
            this.arrow2 = new AlveNix.Mellalio.Tray.Controls.TransparentImage();
            this.arrow1 = new AlveNix.Mellalio.Tray.Controls.TransparentImage();
            this.lblArrow2 = new System.Windows.Forms.Label();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.pnlDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDefault
            // 
            this.pnlDefault.BackColor = System.Drawing.Color.Transparent;
            this.pnlDefault.Controls.Add(this.lblArrowDesc3);
            this.pnlDefault.Controls.Add(this.arrow3);
            this.pnlDefault.Controls.Add(this.lblArrow3);
            this.pnlDefault.Controls.Add(this.lblArrowDesc1);
            this.pnlDefault.Controls.Add(this.lblArrowDesc2);
            this.pnlDefault.Controls.Add(this.arrow2);
            this.pnlDefault.Controls.Add(this.arrow1);
            this.pnlDefault.Controls.Add(this.lblArrow2);
            this.pnlDefault.Controls.Add(this.lblArrow1);
            this.pnlDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDefault.Location = new System.Drawing.Point(0, 0);
            this.pnlDefault.Name = "pnlDefault";
            this.pnlDefault.Size = new System.Drawing.Size(612, 672);
            this.pnlDefault.TabIndex = 24;
            // 
            // lblArrowDesc3
            // 
            this.lblArrowDesc3.AutoSize = true;
            this.lblArrowDesc3.Location = new System.Drawing.Point(53, 295);
            this.lblArrowDesc3.Name = "lblArrowDesc3";
            this.lblArrowDesc3.Size = new System.Drawing.Size(13, 13);
            this.lblArrowDesc3.TabIndex = 9;
            this.lblArrowDesc3.Text = "3";
            // 
            // arrow3
            // 
            this.arrow3.BackColor = System.Drawing.Color.Transparent;
            this.arrow3.Image = AlveNix.Mellalio.Tray.Properties.Resources.arrow_large;
            this.arrow3.Location = new System.Drawing.Point(11, 265);
            this.arrow3.Name = "arrow3";
            this.arrow3.Size = new System.Drawing.Size(37, 37);
            this.arrow3.TabIndex = 8;
            this.arrow3.Text = "transparentImage3";
            // 
            // lblArrow3
            // 
            this.lblArrow3.AutoSize = true;
            this.lblArrow3.Location = new System.Drawing.Point(50, 275);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new System.Drawing.Size(13, 13);
            this.lblArrow3.TabIndex = 7;
            this.lblArrow3.Text = "3";
            // 
            // lblArrowDesc1
            // 
            this.lblArrowDesc1.AutoSize = true;
            this.lblArrowDesc1.Location = new System.Drawing.Point(53, 71);
            this.lblArrowDesc1.Name = "lblArrowDesc1";
            this.lblArrowDesc1.Size = new System.Drawing.Size(13, 13);
            this.lblArrowDesc1.TabIndex = 5;
            this.lblArrowDesc1.Text = "1";
            // 
            // lblArrowDesc2
            // 
            this.lblArrowDesc2.AutoSize = true;
            this.lblArrowDesc2.Location = new System.Drawing.Point(53, 141);
            this.lblArrowDesc2.Name = "lblArrowDesc2";
            this.lblArrowDesc2.Size = new System.Drawing.Size(13, 13);
            this.lblArrowDesc2.TabIndex = 4;
            this.lblArrowDesc2.Text = "2";
            // 
            // arrow2
            // 
            this.arrow2.BackColor = System.Drawing.Color.Transparent;
            this.arrow2.Image = AlveNix.Mellalio.Tray.Properties.Resources.arrow_large;
            this.arrow2.Location = new System.Drawing.Point(11, 111);
            this.arrow2.Name = "arrow2";
            this.arrow2.Size = new System.Drawing.Size(37, 37);
            this.arrow2.TabIndex = 3;
            this.arrow2.Text = "transparentImage2";
            // 
            // arrow1
            // 
            this.arrow1.BackColor = System.Drawing.Color.Transparent;
            this.arrow1.Image = AlveNix.Mellalio.Tray.Properties.Resources.arrow_large;
            this.arrow1.Location = new System.Drawing.Point(11, 41);
            this.arrow1.Name = "arrow1";
            this.arrow1.Size = new System.Drawing.Size(37, 37);
            this.arrow1.TabIndex = 2;
            this.arrow1.Text = "transparentImage1";
            // 
            // lblArrow2
            // 
            this.lblArrow2.AutoSize = true;
            this.lblArrow2.Location = new System.Drawing.Point(50, 121);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(13, 13);
            this.lblArrow2.TabIndex = 1;
            this.lblArrow2.Text = "2";
            // 
            // lblArrow1
            // 
            this.lblArrow1.AutoSize = true;
            this.lblArrow1.Location = new System.Drawing.Point(50, 51);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(13, 13);
            this.lblArrow1.TabIndex = 0;
            this.lblArrow1.Text = "1";
            // 
            // AssistantControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlveNix.Mellalio.Tray.Properties.Resources.BackgroundAEMPolygons;
            this.Controls.Add(this.pnlDefault);
            this.Name = "AssistantControl";
            this.Size = new System.Drawing.Size(612, 672);
            this.pnlDefault.ResumeLayout(false);
            this.pnlDefault.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
