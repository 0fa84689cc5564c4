namespace Arthas
{
    partial class mainForm
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolStripStatusLabel connectionStatus;
     
        private System.Windows.Forms.TreeView arthasTreeView;
        private System.Windows.Forms.TreeNode treeArthas;
        private System.Windows.Forms.ImageList arthasTreeImageList;


        private System.Windows.Forms.ContextMenuStrip spabusDriverPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addSpabusSlaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDriverMenuItem;
        private System.Windows.Forms.TabControl propertiesTab;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.TabPage properiesTabPage;
        private System.Windows.Forms.ContextMenuStrip arthasPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addComMenuItem;

        private System.Windows.Forms.ContextMenuStrip spabusSlavePopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addChannelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

        private System.Windows.Forms.StatusStrip bottomStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel bottomStatusLabel;

        private System.Windows.Forms.ContextMenuStrip channelPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addInputMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addOutputsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addVariablesMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem acercaDeArthasToolStripMenuItem;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip dnp3DriverPopUp;
        private System.Windows.Forms.ToolStripMenuItem addDnp3SlaveOption;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ContextMenuStrip comChannelPopUp;
        private System.Windows.Forms.ToolStripMenuItem addDnp3ServerItem;
        private System.Windows.Forms.ToolStripMenuItem removeComItem;

        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.ToolStripMenuItem addTcpIpChannelMenuItem;
        private System.Windows.Forms.ContextMenuStrip lanSniferPopUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ContextMenuStrip dnp3AnalyzerPopUp;
        private System.Windows.Forms.ToolStripMenuItem addDNP3ServerStrip;
        private System.Windows.Forms.ToolStripMenuItem removeAnalyzerStrip;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Arthas");
            this.arthasPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addComMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTcpIpChannelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spabusDriverPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addSpabusSlaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDriverMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.connectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.arthasTreeView = new System.Windows.Forms.TreeView();
            this.arthasTreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.propertiesTab = new System.Windows.Forms.TabControl();
            this.properiesTabPage = new System.Windows.Forms.TabPage();
            this.spabusSlavePopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addChannelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomStatusStrip = new System.Windows.Forms.StatusStrip();
            this.bottomStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.channelPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addInputMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addOutputsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addVariablesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeArthasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.dnp3DriverPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDnp3SlaveOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.comChannelPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDnp3ServerItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeComItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lanSniferPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.dnp3AnalyzerPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDNP3ServerStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAnalyzerStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.arthasPopUpMenuStrip.SuspendLayout();
            this.spabusDriverPopUpMenuStrip.SuspendLayout();
            this.propertiesTab.SuspendLayout();
            this.spabusSlavePopUpMenuStrip.SuspendLayout();
            this.bottomStatusStrip.SuspendLayout();
            this.channelPopUpMenuStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.dnp3DriverPopUp.SuspendLayout();
            this.comChannelPopUp.SuspendLayout();
            this.lanSniferPopUp.SuspendLayout();
            this.dnp3AnalyzerPopUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // arthasPopUpMenuStrip
            // 
            this.arthasPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addComMenuItem,
            this.addTcpIpChannelMenuItem});
            this.arthasPopUpMenuStrip.Name = "comPopUpMenuStrip";
            this.arthasPopUpMenuStrip.Size = new System.Drawing.Size(183, 48);
            // 
            // addComMenuItem
            // 
            this.addComMenuItem.Image = global::Arthas.Properties.Resources.com;
            this.addComMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addComMenuItem.Name = "addComMenuItem";
            this.addComMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addComMenuItem.Text = "Add Serial Channel";
            this.addComMenuItem.Click += new System.EventHandler(this.addComMenuItem_Click);
            // 
            // addTcpIpChannelMenuItem
            // 
            this.addTcpIpChannelMenuItem.Image = global::Arthas.Properties.Resources.tcp_ip_channel;
            this.addTcpIpChannelMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addTcpIpChannelMenuItem.Name = "addTcpIpChannelMenuItem";
            this.addTcpIpChannelMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addTcpIpChannelMenuItem.Text = "Add TCP/IP Channel";
            this.addTcpIpChannelMenuItem.Click += new System.EventHandler(this.addTcpIpChannelMenuItem_Click);
            // 
            // spabusDriverPopUpMenuStrip
            // 
            this.spabusDriverPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSpabusSlaveMenuItem,
            this.deleteDriverMenuItem});
            this.spabusDriverPopUpMenuStrip.Name = "contextMenuStripArthas";
            this.spabusDriverPopUpMenuStrip.Size = new System.Drawing.Size(205, 48);
            this.spabusDriverPopUpMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripArthas_Opening);
            // 
            // addSpabusSlaveMenuItem
            // 
            this.addSpabusSlaveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addSpabusSlaveMenuItem.Image")));
            this.addSpabusSlaveMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addSpabusSlaveMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addSpabusSlaveMenuItem.Name = "addSpabusSlaveMenuItem";
            this.addSpabusSlaveMenuItem.Size = new System.Drawing.Size(204, 22);
            this.addSpabusSlaveMenuItem.Text = "Agregar Esclavo SPABUS";
            // 
            // deleteDriverMenuItem
            // 
            this.deleteDriverMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.deleteDriverMenuItem.Name = "deleteDriverMenuItem";
            this.deleteDriverMenuItem.Size = new System.Drawing.Size(204, 22);
            this.deleteDriverMenuItem.Text = "Eliminar Driver";
            // 
            // connectionStatus
            // 
            this.connectionStatus.Name = "connectionStatus";
            this.connectionStatus.Size = new System.Drawing.Size(75, 17);
            this.connectionStatus.Text = "Desconectado";
            // 
            // arthasTreeView
            // 
            this.arthasTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arthasTreeView.ImageIndex = 0;
            this.arthasTreeView.ImageList = this.arthasTreeImageList;
            this.arthasTreeView.Location = new System.Drawing.Point(3, 3);
            this.arthasTreeView.Name = "arthasTreeView";
            treeNode1.ContextMenuStrip = this.arthasPopUpMenuStrip;
            treeNode1.Name = "";
            treeNode1.Text = "Arthas";
            this.arthasTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.arthasTreeView.SelectedImageIndex = 0;
            this.arthasTreeView.Size = new System.Drawing.Size(232, 238);
            this.arthasTreeView.TabIndex = 4;
            this.arthasTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.arthasTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.arthasTreeView_NodeMouseClick);
            // 
            // arthasTreeImageList
            // 
            this.arthasTreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("arthasTreeImageList.ImageStream")));
            this.arthasTreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.arthasTreeImageList.Images.SetKeyName(0, "pc.bmp");
            this.arthasTreeImageList.Images.SetKeyName(1, "com.bmp");
            this.arthasTreeImageList.Images.SetKeyName(2, "lan-icon.gif");
            this.arthasTreeImageList.Images.SetKeyName(3, "tcpcom.bmp");
            this.arthasTreeImageList.Images.SetKeyName(4, "");
            this.arthasTreeImageList.Images.SetKeyName(5, "input.bmp");
            this.arthasTreeImageList.Images.SetKeyName(6, "output.bmp");
            this.arthasTreeImageList.Images.SetKeyName(7, "setting.bmp");
            this.arthasTreeImageList.Images.SetKeyName(8, "variable.bmp");
            this.arthasTreeImageList.Images.SetKeyName(9, "server.bmp");
            this.arthasTreeImageList.Images.SetKeyName(10, "lan.bmp");
            this.arthasTreeImageList.Images.SetKeyName(11, "tcp-ip-channel.bmp");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "connect.bmp");
            this.imageList2.Images.SetKeyName(1, "disconnect.bmp");
            // 
            // propertiesTab
            // 
            this.propertiesTab.Controls.Add(this.properiesTabPage);
            this.propertiesTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesTab.Location = new System.Drawing.Point(3, 247);
            this.propertiesTab.Name = "propertiesTab";
            this.propertiesTab.SelectedIndex = 0;
            this.propertiesTab.Size = new System.Drawing.Size(232, 270);
            this.propertiesTab.TabIndex = 6;
            // 
            // properiesTabPage
            // 
            this.properiesTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.properiesTabPage.Location = new System.Drawing.Point(4, 22);
            this.properiesTabPage.Name = "properiesTabPage";
            this.properiesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.properiesTabPage.Size = new System.Drawing.Size(224, 244);
            this.properiesTabPage.TabIndex = 0;
            this.properiesTabPage.Text = "Propiedades";
            // 
            // spabusSlavePopUpMenuStrip
            // 
            this.spabusSlavePopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addChannelMenuItem,
            this.toolStripMenuItem2});
            this.spabusSlavePopUpMenuStrip.Name = "comPopUpMenuStrip";
            this.spabusSlavePopUpMenuStrip.Size = new System.Drawing.Size(167, 48);
            // 
            // addChannelMenuItem
            // 
            this.addChannelMenuItem.Image = global::Arthas.Properties.Resources.channel3;
            this.addChannelMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.addChannelMenuItem.Name = "addChannelMenuItem";
            this.addChannelMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addChannelMenuItem.Text = "Agregar Channel";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem2.Text = "Eliminar Esclavo";
            // 
            // bottomStatusStrip
            // 
            this.bottomStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bottomStatusLabel});
            this.bottomStatusStrip.Location = new System.Drawing.Point(0, 544);
            this.bottomStatusStrip.Name = "bottomStatusStrip";
            this.bottomStatusStrip.Size = new System.Drawing.Size(792, 22);
            this.bottomStatusStrip.TabIndex = 10;
            this.bottomStatusStrip.Text = "statusStrip1";
            // 
            // bottomStatusLabel
            // 
            this.bottomStatusLabel.Name = "bottomStatusLabel";
            this.bottomStatusLabel.Size = new System.Drawing.Size(37, 17);
            this.bottomStatusLabel.Text = "status";
            // 
            // channelPopUpMenuStrip
            // 
            this.channelPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addInputMenuItem,
            this.addOutputsMenuItem,
            this.addSettingsMenuItem,
            this.addVariablesMenuItem});
            this.channelPopUpMenuStrip.Name = "comPopUpMenuStrip";
            this.channelPopUpMenuStrip.Size = new System.Drawing.Size(183, 92);
            // 
            // addInputMenuItem
            // 
            this.addInputMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addInputMenuItem.Image")));
            this.addInputMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addInputMenuItem.Name = "addInputMenuItem";
            this.addInputMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addInputMenuItem.Text = "Agregar Inputs...";
            // 
            // addOutputsMenuItem
            // 
            this.addOutputsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addOutputsMenuItem.Image")));
            this.addOutputsMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addOutputsMenuItem.Name = "addOutputsMenuItem";
            this.addOutputsMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addOutputsMenuItem.Text = "Agregar Outputs...";
            // 
            // addSettingsMenuItem
            // 
            this.addSettingsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addSettingsMenuItem.Image")));
            this.addSettingsMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addSettingsMenuItem.Name = "addSettingsMenuItem";
            this.addSettingsMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addSettingsMenuItem.Text = "Agregar Settings...";
            // 
            // addVariablesMenuItem
            // 
            this.addVariablesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addVariablesMenuItem.Image")));
            this.addVariablesMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addVariablesMenuItem.Name = "addVariablesMenuItem";
            this.addVariablesMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addVariablesMenuItem.Text = "Agregar Variables...";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(792, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acercaDeArthasToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(50, 20);
            this.toolStripMenuItem1.Text = "Ayuda";
            // 
            // acercaDeArthasToolStripMenuItem
            // 
            this.acercaDeArthasToolStripMenuItem.Name = "acercaDeArthasToolStripMenuItem";
            this.acercaDeArthasToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.acercaDeArthasToolStripMenuItem.Text = "Acerca de Arthas...";
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 24);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.mainSplitContainer.Panel1MinSize = 230;
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.mainTabControl);
            this.mainSplitContainer.Size = new System.Drawing.Size(792, 520);
            this.mainSplitContainer.SplitterDistance = 238;
            this.mainSplitContainer.TabIndex = 12;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.arthasTreeView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.propertiesTab, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(238, 520);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // mainTabControl
            // 
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(550, 520);
            this.mainTabControl.TabIndex = 0;
            // 
            // dnp3DriverPopUp
            // 
            this.dnp3DriverPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDnp3SlaveOption,
            this.toolStripMenuItem5});
            this.dnp3DriverPopUp.Name = "contextMenuStripArthas";
            this.dnp3DriverPopUp.Size = new System.Drawing.Size(163, 48);
            // 
            // addDnp3SlaveOption
            // 
            this.addDnp3SlaveOption.Image = ((System.Drawing.Image)(resources.GetObject("addDnp3SlaveOption.Image")));
            this.addDnp3SlaveOption.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addDnp3SlaveOption.ImageTransparentColor = System.Drawing.Color.White;
            this.addDnp3SlaveOption.Name = "addDnp3SlaveOption";
            this.addDnp3SlaveOption.Size = new System.Drawing.Size(162, 22);
            this.addDnp3SlaveOption.Text = "Add DNP3 Slave";
            this.addDnp3SlaveOption.Click += new System.EventHandler(this.addDnp3SlaveOption_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItem5.Text = "Remove Driver";
            // 
            // comChannelPopUp
            // 
            this.comChannelPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDnp3ServerItem,
            this.removeComItem});
            this.comChannelPopUp.Name = "contextMenuStripArthas";
            this.comChannelPopUp.Size = new System.Drawing.Size(178, 70);
            // 
            // addDnp3ServerItem
            // 
            this.addDnp3ServerItem.Image = global::Arthas.Properties.Resources.server;
            this.addDnp3ServerItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addDnp3ServerItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addDnp3ServerItem.Name = "addDnp3ServerItem";
            this.addDnp3ServerItem.Size = new System.Drawing.Size(177, 22);
            this.addDnp3ServerItem.Text = "Add \"DNP3\" Server";
            this.addDnp3ServerItem.Click += new System.EventHandler(this.addDNP3ServerStrip_Click);
            // 
            // removeComItem
            // 
            this.removeComItem.ImageTransparentColor = System.Drawing.Color.White;
            this.removeComItem.Name = "removeComItem";
            this.removeComItem.Size = new System.Drawing.Size(177, 22);
            this.removeComItem.Text = "Delete COM Sniffer";
            this.removeComItem.Click += new System.EventHandler(this.removeComItem_Click);
            // 
            // lanSniferPopUp
            // 
            this.lanSniferPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.lanSniferPopUp.Name = "contextMenuStripArthas";
            this.lanSniferPopUp.Size = new System.Drawing.Size(187, 48);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::Arthas.Properties.Resources.tcpcom;
            this.toolStripMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem3.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem3.Text = "Add \"DNP3\" Analyzer";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem4.Text = "Delete COM Sniffer";
            // 
            // dnp3AnalyzerPopUp
            // 
            this.dnp3AnalyzerPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDNP3ServerStrip,
            this.removeAnalyzerStrip});
            this.dnp3AnalyzerPopUp.Name = "contextMenuStripArthas";
            this.dnp3AnalyzerPopUp.Size = new System.Drawing.Size(217, 48);
            // 
            // addDNP3ServerStrip
            // 
            this.addDNP3ServerStrip.Image = global::Arthas.Properties.Resources.server;
            this.addDNP3ServerStrip.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addDNP3ServerStrip.ImageTransparentColor = System.Drawing.Color.White;
            this.addDNP3ServerStrip.Name = "addDNP3ServerStrip";
            this.addDNP3ServerStrip.Size = new System.Drawing.Size(216, 22);
            this.addDNP3ServerStrip.Text = "Add  \"DNP3\" Server (Slave)";
            this.addDNP3ServerStrip.Click += new System.EventHandler(this.addDNP3ServerStrip_Click);
            // 
            // removeAnalyzerStrip
            // 
            this.removeAnalyzerStrip.ImageTransparentColor = System.Drawing.Color.White;
            this.removeAnalyzerStrip.Name = "removeAnalyzerStrip";
            this.removeAnalyzerStrip.Size = new System.Drawing.Size(216, 22);
            this.removeAnalyzerStrip.Text = "Remove \"DNP3\" Analyzer";
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.bottomStatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainForm";
            this.Text = "Arthas -  Analizador de Protocolos";
            this.arthasPopUpMenuStrip.ResumeLayout(false);
            this.spabusDriverPopUpMenuStrip.ResumeLayout(false);
            this.propertiesTab.ResumeLayout(false);
            this.spabusSlavePopUpMenuStrip.ResumeLayout(false);
            this.bottomStatusStrip.ResumeLayout(false);
            this.bottomStatusStrip.PerformLayout();
            this.channelPopUpMenuStrip.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.dnp3DriverPopUp.ResumeLayout(false);
            this.comChannelPopUp.ResumeLayout(false);
            this.lanSniferPopUp.ResumeLayout(false);
            this.dnp3AnalyzerPopUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
