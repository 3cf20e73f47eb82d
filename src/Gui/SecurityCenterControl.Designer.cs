using System.ComponentModel;
using System.Windows.Forms;

namespace AlveNix.Mellalio.Tray.Gui
{
    partial class SecurityCenterControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridSecurityCenter = new System.Windows.Forms.DataGridView();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnabled = new System.Windows.Forms.DataGridViewImageColumn();
            this.colUpdated = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridSecurityCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSecurityCenter
            // 
            this.gridSecurityCenter.AllowUserToAddRows = false;
            this.gridSecurityCenter.AllowUserToDeleteRows = false;
            this.gridSecurityCenter.AllowUserToResizeRows = false;
            this.gridSecurityCenter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridSecurityCenter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSecurityCenter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colType,
            this.colProduct,
            this.colEnabled,
            this.colUpdated});
            this.gridSecurityCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSecurityCenter.Location = new System.Drawing.Point(0, 0);
            this.gridSecurityCenter.Name = "gridSecurityCenter";
            this.gridSecurityCenter.ReadOnly = true;
            this.gridSecurityCenter.RowHeadersVisible = false;
            this.gridSecurityCenter.Size = new System.Drawing.Size(420, 100);
            this.gridSecurityCenter.TabIndex = 0;
            // 
            // colType
            // 
            this.colType.HeaderText = "Type";
            this.colType.MinimumWidth = 100;
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // colProduct
            // 
            this.colProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProduct.HeaderText = "Product";
            this.colProduct.MinimumWidth = 200;
            this.colProduct.Name = "colProduct";
            this.colProduct.ReadOnly = true;
            // 
            // colEnabled
            // 
            this.colEnabled.HeaderText = "Enabled";
            this.colEnabled.MinimumWidth = 100;
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.ReadOnly = true;
            // 
            // colUpdated
            // 
            this.colUpdated.HeaderText = "Updated";
            this.colUpdated.MinimumWidth = 100;
            this.colUpdated.Name = "colUpdated";
            this.colUpdated.ReadOnly = true;
            // 
            // SecurityCenterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.gridSecurityCenter);
            this.MinimumSize = new System.Drawing.Size(100, 50);
            this.Name = "SecurityCenterControl";
            this.Size = new System.Drawing.Size(420, 100);
            ((System.ComponentModel.ISupportInitialize)(this.gridSecurityCenter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView gridSecurityCenter;
        private DataGridViewTextBoxColumn colType;
        private DataGridViewTextBoxColumn colProduct;
        private DataGridViewImageColumn colEnabled;
        private DataGridViewImageColumn colUpdated;

    }
}
