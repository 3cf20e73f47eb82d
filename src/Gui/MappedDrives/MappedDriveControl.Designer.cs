using System.Drawing;
using System.Windows.Forms;
using AlveNix.Mellalio.Tray.Controls;
using AlveNix.Mellalio.Tray.Properties;
using AlveNix.Mellalio.Tray.Util;

namespace AlveNix.Mellalio.Tray.Gui.MappedDrives
{
    internal partial class MappedDriveControl
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private AEMImageButton btnAdd;
        private Label lblUsername;
        private PictureBox imgUser;
        private TableLayoutPanel tblGroup;
        private AEMImageButton btnRemove;
        private ToolTip tooltip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tooltip = new ToolTip();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnRemove = new AEMImageButton();
            this.btnAdd = new AEMImageButton();
            this.lblUsername = new Label();
            this.tblGroup = new TableLayoutPanel();
            this.imgUser = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tblGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgUser)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnRemove, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblUsername, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(33, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(361, 30);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new Font("Tahoma", 8.25f);
            this.btnRemove.Location = new Point(66, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(25, 25);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "-";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Image = Resources.minus;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.tooltip.SetToolTip(this.btnRemove, "Remove");
            this.btnRemove.NormalGradientStop = Color.FromArgb(215, 215, 215);
            this.btnRemove.DisabledGradientStop = Color.FromArgb(215, 215, 215);
            this.btnRemove.HighlightGradientStop = Color.FromArgb(228, 228, 228);
            this.btnRemove.NormalBorder = Color.FromArgb(215, 215, 215);
            this.btnRemove.DisabledBorder = Color.FromArgb(215, 215, 215);
            this.btnRemove.HighlightBorder = Color.FromArgb(215, 215, 215);
            this.btnRemove.FlatAppearance.BorderSize = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new Font("Tahoma", 8.25f);
            this.btnAdd.Location = new Point(35, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(25, 25);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Image = Resources.add;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.tooltip.SetToolTip(this.btnAdd, "Add");
            this.btnAdd.NormalGradientStop = AEMUIHelper.Grey235;
            this.btnAdd.DisabledGradientStop = AEMUIHelper.Grey235;
            this.btnAdd.HighlightGradientStop = AEMUIHelper.Grey235;
            this.btnAdd.NormalBorder = AEMUIHelper.Grey235;
            this.btnAdd.DisabledBorder = AEMUIHelper.Grey235;
            this.btnAdd.HighlightBorder = AEMUIHelper.Grey235;
            this.btnAdd.FlatAppearance.BorderSize = 1;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Dock = DockStyle.Fill;
            this.lblUsername.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.lblUsername.Location = new Point(0, 0);
            this.lblUsername.Margin = new Padding(0);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Padding = new Padding(0, 0, 0, 2);
            this.lblUsername.Size = new Size(32, 30);
            this.lblUsername.TabIndex = 1;
            this.lblUsername.Text = "???";
            this.lblUsername.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tblGroup
            // 
            this.tblGroup.ColumnCount = 2;
            this.tblGroup.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            this.tblGroup.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 367f));
            this.tblGroup.Controls.Add(this.imgUser, 0, 0);
            this.tblGroup.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.tblGroup.Dock = DockStyle.Top;
            this.tblGroup.Location = new Point(0, 0);
            this.tblGroup.Name = "tblGroup";
            this.tblGroup.RowCount = 1;
            this.tblGroup.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            this.tblGroup.Size = new Size(324, 35);
            this.tblGroup.TabIndex = 4;
            // 
            // imgUser
            // 
            this.imgUser.Dock = DockStyle.Fill;
            this.imgUser.Image = Resources.user_small;
            this.imgUser.Location = new Point(3, 3);
            this.imgUser.Name = "imgUser";
            this.imgUser.Size = new Size(24, 30);
            this.imgUser.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgUser.TabIndex = 0;
            this.imgUser.TabStop = false;
            // 
            // MappedDriveControl
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblGroup);
            this.Name = "MappedDriveControl";
            this.Size = new Size(324, 174);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tblGroup.ResumeLayout(false);
            this.tblGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgUser)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
