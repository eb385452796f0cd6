namespace sniffing
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbIp = new System.Windows.Forms.ToolStripComboBox();
            this.btnStartGrabber = new System.Windows.Forms.ToolStripButton();
            this.btnStopGrabber = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cmbFilters = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.txtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.btnYoutube = new System.Windows.Forms.ToolStripSplitButton();
            this.btnGoogle = new System.Windows.Forms.ToolStripMenuItem();
            this.btnHide = new System.Windows.Forms.ToolStripButton();
            this.btnDownloadConvert = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNewTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.closeTabsOnRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeTabsOnLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllOtherTabsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreRecentClosedTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.btnForward = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddTab = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveTab = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.txtAddress = new System.Windows.Forms.ToolStripComboBox();
            this.btnGo = new System.Windows.Forms.ToolStripButton();
            this.btnSupport = new System.Windows.Forms.ToolStripSplitButton();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.draroDorUnityGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.btnFullScreen = new System.Windows.Forms.ToolStripButton();
            this.btnExitFS = new System.Windows.Forms.ToolStripButton();
            this.btnShortcuts = new System.Windows.Forms.ToolStripButton();
            this.btnShow = new System.Windows.Forms.ToolStripButton();
            this.panel_space_right = new System.Windows.Forms.Panel();
            this.panel_space_left = new System.Windows.Forms.Panel();
            this.panel_space_upper = new System.Windows.Forms.Panel();
            this._ListView = new System.Windows.Forms.ListView();
            this.lv_serial = new System.Windows.Forms.ColumnHeader();
            this.lv_itemno = new System.Windows.Forms.ColumnHeader();
            this.lv_filetype = new System.Windows.Forms.ColumnHeader();
            this.lv_filesize = new System.Windows.Forms.ColumnHeader();
            this.lv_fileurl = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.CMenuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLinkInNewTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImageLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.CMenuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cmbIp,
            this.btnStartGrabber,
            this.btnStopGrabber,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.cmbFilters,
            this.toolStripSeparator2,
            this.btnClear,
            this.toolStripSeparator3,
            this.toolStripLabel4,
            this.txtSearch,
            this.btnYoutube,
            this.btnHide,
            this.btnDownloadConvert});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(972, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(57, 22);
            this.toolStripLabel1.Text = "Select IP: ";
            // 
            // cmbIp
            // 
            this.cmbIp.BackColor = System.Drawing.Color.AliceBlue;
            this.cmbIp.Name = "cmbIp";
            this.cmbIp.Size = new System.Drawing.Size(121, 25);
            // 
            // btnStartGrabber
            // 
            this.btnStartGrabber.CheckOnClick = true;
            this.btnStartGrabber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStartGrabber.Image = global::sniffing.Properties.Resources.Start;
            this.btnStartGrabber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStartGrabber.Name = "btnStartGrabber";
            this.btnStartGrabber.Size = new System.Drawing.Size(23, 22);
            this.btnStartGrabber.Text = "Start";
            this.btnStartGrabber.Click += new System.EventHandler(this.btnStartGrabber_Click);
            // 
            // btnStopGrabber
            // 
            this.btnStopGrabber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStopGrabber.Image = global::sniffing.Properties.Resources.stop;
            this.btnStopGrabber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStopGrabber.Name = "btnStopGrabber";
            this.btnStopGrabber.Size = new System.Drawing.Size(23, 22);
            this.btnStopGrabber.Text = "Stop";
            this.btnStopGrabber.Click += new System.EventHandler(this.StopButton_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(80, 22);
            this.toolStripLabel2.Text = "Media Filters: ";
            // 
            // cmbFilters
            // 
            this.cmbFilters.BackColor = System.Drawing.Color.AliceBlue;
            this.cmbFilters.Name = "cmbFilters";
            this.cmbFilters.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(38, 22);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.ForeColor = System.Drawing.Color.White;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel4.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel4.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.AliceBlue;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(200, 25);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // btnYoutube
            // 
            this.btnYoutube.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnYoutube.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnGoogle});
            this.btnYoutube.Image = global::sniffing.Properties.Resources._0;
            this.btnYoutube.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnYoutube.Name = "btnYoutube";
            this.btnYoutube.Size = new System.Drawing.Size(32, 22);
            this.btnYoutube.Text = "&Youtube  ctrl+s";
            this.btnYoutube.ButtonClick += new System.EventHandler(this.btnYoutube_ButtonClick);
            // 
            // btnGoogle
            // 
            this.btnGoogle.Image = global::sniffing.Properties.Resources.google;
            this.btnGoogle.Name = "btnGoogle";
            this.btnGoogle.Size = new System.Drawing.Size(150, 22);
            this.btnGoogle.Text = "&Google  ctrl+d";
            this.btnGoogle.Click += new System.EventHandler(this.btnGoogle_Click_1);
            // 
            // btnHide
            // 
            this.btnHide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHide.Image = global::sniffing.Properties.Resources.hide;
            this.btnHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(23, 22);
            this.btnHide.Text = "Hide download panel";
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnDownloadConvert
            // 
            this.btnDownloadConvert.Enabled = false;
            this.btnDownloadConvert.ForeColor = System.Drawing.Color.Black;
            this.btnDownloadConvert.Image = ((System.Drawing.Image)(resources.GetObject("btnDownloadConvert.Image")));
            this.btnDownloadConvert.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnDownloadConvert.Name = "btnDownloadConvert";
            this.btnDownloadConvert.Size = new System.Drawing.Size(152, 22);
            this.btnDownloadConvert.Text = "Download and  Convert";
            this.btnDownloadConvert.ToolTipText = "Download and  convert selected video";
            this.btnDownloadConvert.Click += new System.EventHandler(this.btnDownloadConvert_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Controls.Add(this.panel_space_upper);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._ListView);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2MinSize = 50;
            this.splitContainer1.Size = new System.Drawing.Size(972, 538);
            this.splitContainer1.SplitterDistance = 386;
            this.splitContainer1.TabIndex = 18;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(972, 349);
            this.panel3.TabIndex = 23;
            // 
            // tabControl1
            // 
            this.tabControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("Book Antiqua", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(972, 349);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Deselected);
            this.tabControl1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabControl1_ControlAdded);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            this.tabControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewTabToolStripMenuItem,
            this.duplicateTabToolStripMenuItem,
            this.toolStripSeparator9,
            this.closeTabsOnRightToolStripMenuItem,
            this.closeTabsOnLeftToolStripMenuItem,
            this.closeAllOtherTabsToolStripMenuItem,
            this.toolStripSeparator8,
            this.restoreRecentClosedTabToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(207, 170);
            // 
            // addNewTabToolStripMenuItem
            // 
            this.addNewTabToolStripMenuItem.Image = global::sniffing.Properties.Resources.plus;
            this.addNewTabToolStripMenuItem.Name = "addNewTabToolStripMenuItem";
            this.addNewTabToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.addNewTabToolStripMenuItem.Text = "Add new tab";
            this.addNewTabToolStripMenuItem.Click += new System.EventHandler(this.addNewTabToolStripMenuItem_Click);
            // 
            // duplicateTabToolStripMenuItem
            // 
            this.duplicateTabToolStripMenuItem.Image = global::sniffing.Properties.Resources.tab_duplicate;
            this.duplicateTabToolStripMenuItem.Name = "duplicateTabToolStripMenuItem";
            this.duplicateTabToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.duplicateTabToolStripMenuItem.Text = "Duplicate tab";
            this.duplicateTabToolStripMenuItem.Click += new System.EventHandler(this.duplicateTabToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(203, 6);
            // 
            // closeTabsOnRightToolStripMenuItem
            // 
            this.closeTabsOnRightToolStripMenuItem.Image = global::sniffing.Properties.Resources.remove_right;
            this.closeTabsOnRightToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.closeTabsOnRightToolStripMenuItem.Name = "closeTabsOnRightToolStripMenuItem";
            this.closeTabsOnRightToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.closeTabsOnRightToolStripMenuItem.Text = "Close tabs on right";
            this.closeTabsOnRightToolStripMenuItem.Click += new System.EventHandler(this.closeTabsOnRightToolStripMenuItem_Click);
            // 
            // closeTabsOnLeftToolStripMenuItem
            // 
            this.closeTabsOnLeftToolStripMenuItem.Image = global::sniffing.Properties.Resources.remove_left;
            this.closeTabsOnLeftToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.closeTabsOnLeftToolStripMenuItem.Name = "closeTabsOnLeftToolStripMenuItem";
            this.closeTabsOnLeftToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.closeTabsOnLeftToolStripMenuItem.Text = "Close tabs on left";
            this.closeTabsOnLeftToolStripMenuItem.Click += new System.EventHandler(this.closeTabsOnLeftToolStripMenuItem_Click);
            // 
            // closeAllOtherTabsToolStripMenuItem
            // 
            this.closeAllOtherTabsToolStripMenuItem.Name = "closeAllOtherTabsToolStripMenuItem";
            this.closeAllOtherTabsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.closeAllOtherTabsToolStripMenuItem.Text = "Close all other tabs";
            this.closeAllOtherTabsToolStripMenuItem.Click += new System.EventHandler(this.closeAllOtherTabsToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(203, 6);
            // 
            // restoreRecentClosedTabToolStripMenuItem
            // 
            this.restoreRecentClosedTabToolStripMenuItem.Image = global::sniffing.Properties.Resources.restore;
            this.restoreRecentClosedTabToolStripMenuItem.Name = "restoreRecentClosedTabToolStripMenuItem";
            this.restoreRecentClosedTabToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.restoreRecentClosedTabToolStripMenuItem.Text = "Restore recent closed tab";
            this.restoreRecentClosedTabToolStripMenuItem.Click += new System.EventHandler(this.restoreRecentClosedTabToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = global::sniffing.Properties.Resources.minus;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.closeToolStripMenuItem.Text = "Close tab";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.toolStrip2);
            this.panel2.Controls.Add(this.panel_space_right);
            this.panel2.Controls.Add(this.panel_space_left);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(972, 25);
            this.panel2.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBack,
            this.btnForward,
            this.toolStripSeparator6,
            this.btnStop,
            this.btnRefresh,
            this.toolStripSeparator4,
            this.btnAddTab,
            this.btnRemoveTab,
            this.toolStripSeparator5,
            this.toolStripLabel3,
            this.txtAddress,
            this.btnGo,
            this.btnSupport,
            this.btnExit,
            this.btnFullScreen,
            this.btnExitFS,
            this.btnShortcuts,
            this.btnShow});
            this.toolStrip2.Location = new System.Drawing.Point(5, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(962, 25);
            this.toolStrip2.TabIndex = 20;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnBack
            // 
            this.btnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(23, 22);
            this.btnBack.Text = "<";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForward
            // 
            this.btnForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnForward.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnForward.Image = ((System.Drawing.Image)(resources.GetObject("btnForward.Image")));
            this.btnForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(23, 22);
            this.btnForward.Text = ">";
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnStop
            // 
            this.btnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(23, 22);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAddTab
            // 
            this.btnAddTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddTab.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTab.Image")));
            this.btnAddTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTab.Name = "btnAddTab";
            this.btnAddTab.Size = new System.Drawing.Size(23, 22);
            this.btnAddTab.Text = "Add New Tab";
            this.btnAddTab.Click += new System.EventHandler(this.btnAddTab_Click);
            // 
            // btnRemoveTab
            // 
            this.btnRemoveTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRemoveTab.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveTab.Image")));
            this.btnRemoveTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveTab.Name = "btnRemoveTab";
            this.btnRemoveTab.Size = new System.Drawing.Size(23, 22);
            this.btnRemoveTab.Text = "Remove Tab";
            this.btnRemoveTab.Click += new System.EventHandler(this.btnRemoveTab_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(52, 22);
            this.toolStripLabel3.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.Items.AddRange(new object[] {
            "http://www.youtube.com",
            "http://www.facebook.com",
            "http://video.google.com",
            "http://video.msn.com",
            "http://www.5min.com",
            "http://www.kalam.tv",
            "http://www.dailymotion.com",
            "http://www.metacafe.com",
            "http://www.vimeo.com"});
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(250, 25);
            this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress_KeyDown);
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            this.txtAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAddress_KeyUp);
            // 
            // btnGo
            // 
            this.btnGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject("btnGo.Image")));
            this.btnGo.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(23, 22);
            this.btnGo.Text = "Go";
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnSupport
            // 
            this.btnSupport.BackColor = System.Drawing.Color.Transparent;
            this.btnSupport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSupport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.supportToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.aboutSoftwareToolStripMenuItem,
            this.draroDorUnityGroupToolStripMenuItem});
            this.btnSupport.Image = ((System.Drawing.Image)(resources.GetObject("btnSupport.Image")));
            this.btnSupport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(56, 22);
            this.btnSupport.Text = "About";
            this.btnSupport.ToolTipText = "About";
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Image = global::sniffing.Properties.Resources.support;
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Image = global::sniffing.Properties.Resources.update;
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.updateToolStripMenuItem.Text = "Update";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // aboutSoftwareToolStripMenuItem
            // 
            this.aboutSoftwareToolStripMenuItem.Image = global::sniffing.Properties.Resources.about;
            this.aboutSoftwareToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.aboutSoftwareToolStripMenuItem.Name = "aboutSoftwareToolStripMenuItem";
            this.aboutSoftwareToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.aboutSoftwareToolStripMenuItem.Text = "About Software";
            this.aboutSoftwareToolStripMenuItem.Click += new System.EventHandler(this.aboutSoftwareToolStripMenuItem_Click);
            // 
            // draroDorUnityGroupToolStripMenuItem
            // 
            this.draroDorUnityGroupToolStripMenuItem.Name = "draroDorUnityGroupToolStripMenuItem";
            this.draroDorUnityGroupToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.draroDorUnityGroupToolStripMenuItem.Text = "DRARODOR Unity Group";
            this.draroDorUnityGroupToolStripMenuItem.Click += new System.EventHandler(this.draroDorUnityGroupToolStripMenuItem_Click);
            // 
            // btnExit
            // 
            this.btnExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExit.Image = global::sniffing.Properties.Resources.exit;
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(23, 22);
            this.btnExit.Text = "Exit Application";
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFullScreen.Image = global::sniffing.Properties.Resources.full_screen;
            this.btnFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Size = new System.Drawing.Size(23, 22);
            this.btnFullScreen.Text = "Full Screen";
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnExitFS
            // 
            this.btnExitFS.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnExitFS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExitFS.Image = global::sniffing.Properties.Resources.exit_fulll_screen;
            this.btnExitFS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExitFS.Name = "btnExitFS";
            this.btnExitFS.Size = new System.Drawing.Size(23, 22);
            this.btnExitFS.Text = "Exit Full Screen";
            this.btnExitFS.Visible = false;
            this.btnExitFS.Click += new System.EventHandler(this.btnExitFS_Click);
            // 
            // btnShortcuts
            // 
            this.btnShortcuts.BackColor = System.Drawing.Color.Transparent;
            this.btnShortcuts.Image = global::sniffing.Properties.Resources.shortcut;
            this.btnShortcuts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShortcuts.Name = "btnShortcuts";
            this.btnShortcuts.Size = new System.Drawing.Size(77, 22);
            this.btnShortcuts.Text = "Shortcuts";
            this.btnShortcuts.Click += new System.EventHandler(this.btnShortcuts_Click);
            // 
            // btnShow
            // 
            this.btnShow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShow.Image = global::sniffing.Properties.Resources.show;
            this.btnShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(23, 22);
            this.btnShow.Text = "Show download panel";
            this.btnShow.Visible = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // panel_space_right
            // 
            this.panel_space_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_space_right.Location = new System.Drawing.Point(967, 0);
            this.panel_space_right.Name = "panel_space_right";
            this.panel_space_right.Size = new System.Drawing.Size(5, 25);
            this.panel_space_right.TabIndex = 0;
            // 
            // panel_space_left
            // 
            this.panel_space_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_space_left.Location = new System.Drawing.Point(0, 0);
            this.panel_space_left.Name = "panel_space_left";
            this.panel_space_left.Size = new System.Drawing.Size(5, 25);
            this.panel_space_left.TabIndex = 0;
            // 
            // panel_space_upper
            // 
            this.panel_space_upper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_space_upper.Location = new System.Drawing.Point(0, 0);
            this.panel_space_upper.Name = "panel_space_upper";
            this.panel_space_upper.Size = new System.Drawing.Size(972, 12);
            this.panel_space_upper.TabIndex = 22;
            this.panel_space_upper.Visible = false;
            // 
            // _ListView
            // 
            this._ListView.BackColor = System.Drawing.Color.White;
            this._ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lv_serial,
            this.lv_itemno,
            this.lv_filetype,
            this.lv_filesize,
            this.lv_fileurl});
            this._ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ListView.FullRowSelect = true;
            this._ListView.GridLines = true;
            this._ListView.HideSelection = false;
            this._ListView.Location = new System.Drawing.Point(0, 25);
            this._ListView.Name = "_ListView";
            this._ListView.Size = new System.Drawing.Size(972, 123);
            this._ListView.TabIndex = 20;
            this._ListView.UseCompatibleStateImageBehavior = false;
            this._ListView.View = System.Windows.Forms.View.Details;
            this._ListView.Click += new System.EventHandler(this._ListView_Click);
            this._ListView.DoubleClick += new System.EventHandler(this._ListView_DoubleClick);
            // 
            // lv_serial
            // 
            this.lv_serial.Text = "";
            this.lv_serial.Width = 25;
            // 
            // lv_itemno
            // 
            this.lv_itemno.Text = "#";
            this.lv_itemno.Width = 25;
            // 
            // lv_filetype
            // 
            this.lv_filetype.Text = "File Type";
            this.lv_filetype.Width = 56;
            // 
            // lv_filesize
            // 
            this.lv_filesize.Text = "File Size";
            this.lv_filesize.Width = 51;
            // 
            // lv_fileurl
            // 
            this.lv_fileurl.Text = "Download Link";
            this.lv_fileurl.Width = 500;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.lblProgressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 538);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(972, 22);
            this.statusStrip1.TabIndex = 17;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(855, 17);
            this.lblStatus.Spring = true;
            this.lblStatus.Text = "Single cilick to copy or double click to download video link.";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProgressBar
            // 
            this.lblProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblProgressBar.AutoSize = false;
            this.lblProgressBar.Name = "lblProgressBar";
            this.lblProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "0.png");
            this.imageList1.Images.SetKeyName(1, "1.png");
            this.imageList1.Images.SetKeyName(2, "2.png");
            this.imageList1.Images.SetKeyName(3, "3.png");
            this.imageList1.Images.SetKeyName(4, "4.gif");
            this.imageList1.Images.SetKeyName(5, "5.png");
            this.imageList1.Images.SetKeyName(6, "6.jpg");
            this.imageList1.Images.SetKeyName(7, "lightbox-ico-loading.gif");
            this.imageList1.Images.SetKeyName(8, "loading2.png");
            // 
            // CMenuMain
            // 
            this.CMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLinkToolStripMenuItem,
            this.openLinkInNewTabToolStripMenuItem,
            this.copyLinkToolStripMenuItem,
            this.imageToolStripMenuItem});
            this.CMenuMain.Name = "CMenuMain";
            this.CMenuMain.Size = new System.Drawing.Size(184, 92);
            this.CMenuMain.Opening += new System.ComponentModel.CancelEventHandler(this.CMenuMain_Opening);
            // 
            // openLinkToolStripMenuItem
            // 
            this.openLinkToolStripMenuItem.Name = "openLinkToolStripMenuItem";
            this.openLinkToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.openLinkToolStripMenuItem.Text = "Open Link";
            this.openLinkToolStripMenuItem.Click += new System.EventHandler(this.openLinkToolStripMenuItem_Click);
            // 
            // openLinkInNewTabToolStripMenuItem
            // 
            this.openLinkInNewTabToolStripMenuItem.Name = "openLinkInNewTabToolStripMenuItem";
            this.openLinkInNewTabToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.openLinkInNewTabToolStripMenuItem.Text = "Open link in new tab";
            this.openLinkInNewTabToolStripMenuItem.Click += new System.EventHandler(this.openLinkInNewTabToolStripMenuItem_Click);
            // 
            // copyLinkToolStripMenuItem
            // 
            this.copyLinkToolStripMenuItem.Name = "copyLinkToolStripMenuItem";
            this.copyLinkToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.copyLinkToolStripMenuItem.Text = "Copy Link";
            this.copyLinkToolStripMenuItem.Click += new System.EventHandler(this.copyLinkToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyImageLocationToolStripMenuItem,
            this.viewImageToolStripMenuItem});
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.imageToolStripMenuItem.Text = "Image";
            // 
            // copyImageLocationToolStripMenuItem
            // 
            this.copyImageLocationToolStripMenuItem.Name = "copyImageLocationToolStripMenuItem";
            this.copyImageLocationToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.copyImageLocationToolStripMenuItem.Text = "Copy Image Location";
            this.copyImageLocationToolStripMenuItem.Click += new System.EventHandler(this.copyImageLocationToolStripMenuItem_Click);
            // 
            // viewImageToolStripMenuItem
            // 
            this.viewImageToolStripMenuItem.Name = "viewImageToolStripMenuItem";
            this.viewImageToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.viewImageToolStripMenuItem.Text = "View Image";
            this.viewImageToolStripMenuItem.Click += new System.EventHandler(this.viewImageToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 560);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Media Grabber";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.CMenuMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cmbIp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox cmbFilters;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnStartGrabber;
        private System.Windows.Forms.ToolStripButton btnStopGrabber;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnBack;
        private System.Windows.Forms.ToolStripButton btnForward;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox txtAddress;
        private System.Windows.Forms.ToolStripButton btnGo;
        internal System.Windows.Forms.ListView _ListView;
        internal System.Windows.Forms.ColumnHeader lv_serial;
        internal System.Windows.Forms.ColumnHeader lv_filetype;
        internal System.Windows.Forms.ColumnHeader lv_fileurl;
        private System.Windows.Forms.ColumnHeader lv_filesize;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader lv_itemno;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnAddTab;
        private System.Windows.Forms.ToolStripButton btnRemoveTab;
        private System.Windows.Forms.ToolStripSplitButton btnSupport;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutSoftwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem draroDorUnityGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnFullScreen;
        private System.Windows.Forms.ToolStripButton btnExitFS;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox txtSearch;
        private System.Windows.Forms.ToolStripSplitButton btnYoutube;
        private System.Windows.Forms.ToolStripMenuItem btnGoogle;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_space_upper;
        private System.Windows.Forms.Panel panel_space_right;
        private System.Windows.Forms.Panel panel_space_left;
        private System.Windows.Forms.ToolStripButton btnShortcuts;
        private System.Windows.Forms.ToolStripButton btnHide;
        private System.Windows.Forms.ToolStripButton btnShow;
        private System.Windows.Forms.ToolStripProgressBar lblProgressBar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem closeTabsOnRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeTabsOnLeftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem duplicateTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ContextMenuStrip CMenuMain;
        private System.Windows.Forms.ToolStripMenuItem openLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLinkInNewTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyImageLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreRecentClosedTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllOtherTabsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnDownloadConvert;
    }
}
