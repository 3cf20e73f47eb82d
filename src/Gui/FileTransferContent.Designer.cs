namespace AlveNix.Mellalio.Tray.Gui
{
    partial class FileTransferContent
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitFiles;
        private System.Windows.Forms.TextBox txtLocal;
        private System.Windows.Forms.Button btnLocalUp;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lvLocal;
        private System.Windows.Forms.TreeView tvRemote;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lvRemote;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnNewFolder;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private AlveNix.Mellalio.Tray.Controls.ListViewNF lvQueue;
        private System.Windows.Forms.Timer timerStatus;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Button NewButton(string name, string text, System.EventHandler click)
        {
            var button = new System.Windows.Forms.Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            this.pnlButtons.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitFiles = new System.Windows.Forms.SplitContainer();
            this.txtLocal = new System.Windows.Forms.TextBox();
            this.btnLocalUp = new System.Windows.Forms.Button();
            this.lvLocal = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.tvRemote = new System.Windows.Forms.TreeView();
            this.lvRemote = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.lvQueue = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.splitFiles.Panel1.SuspendLayout();
            this.splitFiles.Panel2.SuspendLayout();
            this.splitFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitFiles: this machine on the left, the device on the right
            // 
            this.splitFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitFiles.Name = "splitFiles";
            this.splitFiles.Panel1.Controls.Add(this.lvLocal);
            this.splitFiles.Panel1.Controls.Add(this.txtLocal);
            this.splitFiles.Panel1.Controls.Add(this.btnLocalUp);
            this.splitFiles.Panel2.Controls.Add(this.lvRemote);
            this.splitFiles.Panel2.Controls.Add(this.tvRemote);
            this.splitFiles.Size = new System.Drawing.Size(800, 300);
            this.splitFiles.SplitterDistance = 320;
            // 
            // txtLocal
            // 
            this.txtLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.ReadOnly = true;
            // 
            // btnLocalUp
            // 
            this.btnLocalUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLocalUp.Name = "btnLocalUp";
            this.btnLocalUp.Text = "Up";
            this.btnLocalUp.Click += new System.EventHandler(this.btnLocalUp_Click);
            // 
            // lvLocal
            // 
            this.lvLocal.Columns.Add("Name", 200);
            this.lvLocal.Columns.Add("Size", 80);
            this.lvLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLocal.FullRowSelect = true;
            this.lvLocal.Name = "lvLocal";
            this.lvLocal.View = System.Windows.Forms.View.Details;
            this.lvLocal.ItemActivate += new System.EventHandler(this.lvLocal_ItemActivate);
            // 
            // tvRemote
            // 
            this.tvRemote.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvRemote.HideSelection = false;
            this.tvRemote.Name = "tvRemote";
            this.tvRemote.Width = 140;
            this.tvRemote.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvRemote_AfterSelect);
            // 
            // lvRemote
            // 
            this.lvRemote.Columns.Add("Name", 200);
            this.lvRemote.Columns.Add("Size", 80);
            this.lvRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRemote.FullRowSelect = true;
            this.lvRemote.LabelEdit = true;
            this.lvRemote.Name = "lvRemote";
            this.lvRemote.View = System.Windows.Forms.View.Details;
            this.lvRemote.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvRemote_AfterLabelEdit);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Name = "pnlButtons";
            this.btnUpload = NewButton("btnUpload", "Upload >", this.btnUpload_Click);
            this.btnStart = NewButton("btnStart", "Start", this.btnStart_Click);
            this.btnDownload = NewButton("btnDownload", "< Download", this.btnDownload_Click);
            this.btnNewFolder = NewButton("btnNewFolder", "New folder", this.btnNewFolder_Click);
            this.btnDelete = NewButton("btnDelete", "Delete", this.btnDelete_Click);
            this.btnCancel = NewButton("btnCancel", "Cancel transfer", this.btnCancel_Click);
            // 
            // lvQueue
            // 
            this.lvQueue.Columns.Add("From", 250);
            this.lvQueue.Columns.Add("To", 250);
            this.lvQueue.Columns.Add("Status", 100);
            this.lvQueue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lvQueue.FullRowSelect = true;
            this.lvQueue.Height = 120;
            this.lvQueue.Name = "lvQueue";
            this.lvQueue.View = System.Windows.Forms.View.Details;
            // 
            // timerStatus
            // 
            this.timerStatus.Enabled = true;
            this.timerStatus.Interval = 1000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // FileTransferContent
            // 
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.splitFiles);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lvQueue);
            this.Name = "FileTransferContent";
            this.splitFiles.Panel1.ResumeLayout(false);
            this.splitFiles.Panel1.PerformLayout();
            this.splitFiles.Panel2.ResumeLayout(false);
            this.splitFiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
