using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using AlveNix.Mellalio.Tray.Controls;


namespace AlveNix.Mellalio.Tray.Gui
{
    partial class RemoteRegistryContent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteRegistryContent));
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.btnNew = new AlveNix.Mellalio.Tray.Controls.AEMImageButton();
            this.conMenMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keyValueStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.stringValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.binaryValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dWORD32bitValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qWORD64bitValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiStringValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandableStringValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tvTreeBrowser = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lvTreeBrowser = new AlveNix.Mellalio.Tray.Controls.ListViewNF();
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colData = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.splitter = new System.Windows.Forms.Splitter();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.timerStatusRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            this.conMenMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.btnNew);
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(536, 28);
            this.pnlToolbar.TabIndex = 1;
            // 
            // btnNew
            // 
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNew.Enabled = false;
            this.btnNew.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Image = global::AlveNix.Mellalio.Tray.Properties.Resources.@add;
            this.btnNew.Location = new System.Drawing.Point(0, 1);
            this.btnNew.Margin = new System.Windows.Forms.Padding(0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(27, 27);
            this.btnNew.AutoSize = false;
            this.btnNew.TabIndex = 20;
            this.btnNew.Text = "New...";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // conMenMain
            // 
            this.conMenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.newToolStripMenuItem});
            this.conMenMain.Enabled = false;
            this.conMenMain.Name = "conMenMain";
            this.conMenMain.Size = new System.Drawing.Size(118, 92);
            this.conMenMain.Opening += new System.ComponentModel.CancelEventHandler(this.conMenMain_Opening);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.modifyToolStripMenuItem.Text = "Modify";
            this.modifyToolStripMenuItem.Click += new System.EventHandler(this.modifyToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.keyValueStripMenuItem,
            this.toolStripSeparator1,
            this.stringValueToolStripMenuItem,
            this.binaryValueToolStripMenuItem,
            this.dWORD32bitValueToolStripMenuItem,
            this.qWORD64bitValueToolStripMenuItem,
            this.multiStringValueToolStripMenuItem,
            this.expandableStringValueToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // keyValueStripMenuItem
            // 
            this.keyValueStripMenuItem.Name = "keyValueStripMenuItem";
            this.keyValueStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.keyValueStripMenuItem.Text = "Key";
            this.keyValueStripMenuItem.Click += new System.EventHandler(this.keyValueStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // stringValueToolStripMenuItem
            // 
            this.stringValueToolStripMenuItem.Name = "stringValueToolStripMenuItem";
            this.stringValueToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.stringValueToolStripMenuItem.Tag = "0";
            this.stringValueToolStripMenuItem.Text = "String Value";
            this.stringValueToolStripMenuItem.Click += new System.EventHandler(this.valueStripMenuItem_Click);
            // 
            // binaryValueToolStripMenuItem
            // 
            this.binaryValueToolStripMenuItem.Name = "binaryValueToolStripMenuItem";
            this.binaryValueToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.binaryValueToolStripMenuItem.Tag = "1";
            this.binaryValueToolStripMenuItem.Text = "Binary Value";
            this.binaryValueToolStripMenuItem.Visible = false;
            this.binaryValueToolStripMenuItem.Click += new System.EventHandler(this.valueStripMenuItem_Click);
            // 
            // dWORD32bitValueToolStripMenuItem
            // 
            this.dWORD32bitValueToolStripMenuItem.Name = "dWORD32bitValueToolStripMenuItem";
            this.dWORD32bitValueToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.dWORD32bitValueToolStripMenuItem.Tag = "2";
            this.dWORD32bitValueToolStripMenuItem.Text = "DWORD (32-bit) Value";
            this.dWORD32bitValueToolStripMenuItem.Click += new System.EventHandler(this.valueStripMenuItem_Click);
            // 
            // qWORD64bitValueToolStripMenuItem
            // 
            this.qWORD64bitValueToolStripMenuItem.Name = "qWORD64bitValueToolStripMenuItem";
            this.qWORD64bitValueToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.qWORD64bitValueToolStripMenuItem.Tag = "3";
            this.qWORD64bitValueToolStripMenuItem.Text = "QWORD (64-bit) Value";
            this.qWORD64bitValueToolStripMenuItem.Click += new System.EventHandler(this.valueStripMenuItem_Click);
            // 
            // multiStringValueToolStripMenuItem
            // 
            this.multiStringValueToolStripMenuItem.Name = "multiStringValueToolStripMenuItem";
            this.multiStringValueToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.multiStringValueToolStripMenuItem.Tag = "4";
            this.multiStringValueToolStripMenuItem.Text = "Multi-String Value";
            this.multiStringValueToolStripMenuItem.Click += new System.EventHandler(this.valueStripMenuItem_Click);
            // 
            // expandableStringValueToolStripMenuItem
            // 
            this.expandableStringValueToolStripMenuItem.Name = "expandableStringValueToolStripMenuItem";
            this.expandableStringValueToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.expandableStringValueToolStripMenuItem.Tag = "5";
            this.expandableStringValueToolStripMenuItem.Text = "Expandable String Value";
            this.expandableStringValueToolStripMenuItem.Click += new System.EventHandler(this.valueStripMenuItem_Click);
            // 
            // leftSidePanelBorder
            // 
            this.leftSidePanelBorder = new System.Windows.Forms.Panel();
            this.leftSidePanelBorder.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.leftSidePanelBorder.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.leftSidePanelBorder.Location = new System.Drawing.Point(0, 28);
            this.leftSidePanelBorder.Size = new System.Drawing.Size(260, 384);
            this.leftSidePanelBorder.Dock = DockStyle.Left;
            this.leftSidePanelBorder.Controls.Add(this.tvTreeBrowser);
            // 
            // tvTreeBrowser
            // 
            this.tvTreeBrowser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvTreeBrowser.ContextMenuStrip = this.conMenMain;
            this.tvTreeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTreeBrowser.HideSelection = false;
            this.tvTreeBrowser.ImageIndex = 0;
            this.tvTreeBrowser.ImageList = this.imageList;
            this.tvTreeBrowser.LabelEdit = true;
            this.tvTreeBrowser.Location = new System.Drawing.Point(0, 28);
            this.tvTreeBrowser.Name = "tvTreeBrowser";
            this.tvTreeBrowser.SelectedImageIndex = 0;
            this.tvTreeBrowser.ShowLines = false;
            this.tvTreeBrowser.Size = new System.Drawing.Size(260, 384);
            this.tvTreeBrowser.TabIndex = 3;
            this.tvTreeBrowser.ForeColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.tvTreeBrowser.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvTreeBrowser_AfterLabelEdit);
            this.tvTreeBrowser.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvTreeBrowser_BeforeExpand);
            this.tvTreeBrowser.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTreeBrowser_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.Images.Add((global::System.Drawing.Image)global::AlveNix.Mellalio.Tray.Properties.Resources.foldergrey);
            this.imageList.Images.Add((global::System.Drawing.Image)global::AlveNix.Mellalio.Tray.Properties.Resources.registry_binary);
            this.imageList.Images.Add((global::System.Drawing.Image)global::AlveNix.Mellalio.Tray.Properties.Resources.registry_string);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folder.png");
            this.imageList.Images.SetKeyName(1, "regbinary.ico");
            this.imageList.Images.SetKeyName(2, "regstring.ico");
            // 
            // lvTreeBrowser
            // 
            this.lvTreeBrowser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvTreeBrowser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colType,
            this.colData});
            this.lvTreeBrowser.ContextMenuStrip = this.conMenMain;
            this.lvTreeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTreeBrowser.HideSelection = false;
            this.lvTreeBrowser.LabelEdit = true;
            this.lvTreeBrowser.Location = new System.Drawing.Point(260, 28);
            this.lvTreeBrowser.MultiSelect = false;
            this.lvTreeBrowser.Name = "lvTreeBrowser";
            this.lvTreeBrowser.Size = new System.Drawing.Size(276, 384);
            this.lvTreeBrowser.SmallImageList = this.imageList;
            this.lvTreeBrowser.TabIndex = 5;
            this.lvTreeBrowser.UseCompatibleStateImageBehavior = false;
            this.lvTreeBrowser.View = System.Windows.Forms.View.Details;
            this.lvTreeBrowser.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvTreeBrowser_AfterLabelEdit);
            this.lvTreeBrowser.ItemActivate += new System.EventHandler(this.lvTreeBrowser_ItemActivate);
            this.lvTreeBrowser.ForeColor = System.Drawing.Color.FromArgb(126, 126, 126);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 200;
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 100;
            // 
            // colData
            // 
            this.colData.Text = "Data";
            this.colData.Width = 250;
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(260, 28);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 384);
            this.splitter.TabIndex = 10;
            this.splitter.TabStop = false;
            // 
            // timerStatusRefresh
            // 
            this.timerStatusRefresh.Enabled = true;
            this.timerStatusRefresh.Interval = 1500;
            this.timerStatusRefresh.Tick += new System.EventHandler(this.timerStatusRefresh_Tick);
            // 
            // RemoteRegistryContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(536, 460);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.lvTreeBrowser);
            this.Controls.Add(this.leftSidePanelBorder);
            this.Controls.Add(this.pnlToolbar);
            this.Name = "RemoteRegistryContent";
            this.Text = "RemoteRegistryContent";
            this.Controls.SetChildIndex(this.pnlToolbar, 0);
            this.Controls.SetChildIndex(this.leftSidePanelBorder, 0);
            this.Controls.SetChildIndex(this.lvTreeBrowser, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            this.conMenMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlToolbar;
        private TreeView tvTreeBrowser;
        private ImageList imageList;
        private ListViewNF lvTreeBrowser;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colData;
        private System.Windows.Forms.ContextMenuStrip conMenMain;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem stringValueToolStripMenuItem;
        private ToolStripMenuItem binaryValueToolStripMenuItem;
        private ToolStripMenuItem dWORD32bitValueToolStripMenuItem;
        private ToolStripMenuItem qWORD64bitValueToolStripMenuItem;
        private ToolStripMenuItem multiStringValueToolStripMenuItem;
        private ToolStripMenuItem expandableStringValueToolStripMenuItem;
        private System.Windows.Forms.Timer timerStatusRefresh;
        private System.Windows.Forms.ToolStripMenuItem keyValueStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel leftSidePanelBorder;
        private AEMImageButton btnNew;
        private System.Windows.Forms.ToolTip tooltip;
    }
}
