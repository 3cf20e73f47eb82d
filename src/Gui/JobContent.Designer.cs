namespace AlveNix.Mellalio.Tray.Gui
{
    partial class JobContent
    {
        private System.ComponentModel.IContainer components = null;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lvJobs;
        private System.Windows.Forms.DataGridView gridParameters;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TextBox txtResult;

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
            this.lvJobs = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.gridParameters = new System.Windows.Forms.DataGridView();
            this.btnRun = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // lvJobs
            // 
            this.lvJobs.Columns.Add("Job", 200);
            this.lvJobs.Columns.Add("Result", 400);
            this.lvJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJobs.FullRowSelect = true;
            this.lvJobs.MultiSelect = false;
            this.lvJobs.Name = "lvJobs";
            this.lvJobs.View = System.Windows.Forms.View.Details;
            this.lvJobs.SelectedIndexChanged += new System.EventHandler(this.lvJobs_SelectedIndexChanged);
            // 
            // gridParameters
            // 
            this.gridParameters.AllowUserToAddRows = false;
            this.gridParameters.Columns.Add("colParameter", "Parameter");
            this.gridParameters.Columns.Add("colValue", "Value");
            this.gridParameters.Columns[0].ReadOnly = true;
            this.gridParameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridParameters.Height = 100;
            this.gridParameters.Name = "gridParameters";
            this.gridParameters.RowHeadersVisible = false;
            // 
            // btnRun
            // 
            this.btnRun.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRun.Name = "btnRun";
            this.btnRun.Text = "Run job";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // txtResult
            // 
            this.txtResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtResult.Height = 80;
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            // 
            // JobContent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.lvJobs);
            this.Controls.Add(this.gridParameters);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.txtResult);
            this.Name = "JobContent";
            ((System.ComponentModel.ISupportInitialize)(this.gridParameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
