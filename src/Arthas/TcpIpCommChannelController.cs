/*
 * Builds a TCP/IP channel together with its two views and keeps the properties view in step with
 * the channel. The controller creates one channel and hands it to both the main tab and the
 * properties panel; the panel also gets the tree node whose icon it changes. The panel writes
 * edits of socket type, port and server address into the channel, and its button calls Connect or
 * Disconnect. It listens for the channel's status event and updates its status text and the node
 * icon through Invoke.
 */
using Protocols;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Protocols.TCPIPCommChannel;

namespace Arthas
{
    internal class TcpIpChannelPropertiesPanel : TableLayoutPanel
    {
        private Label channelTypeLabel;
        private Label serverIpAddrLabel;
        private Label tcpPortLabel;
        private Label connectionStatusLabel;

        private ComboBox channelTypeComboBox;
        private TextBox serverAddrTextBox;
        private TextBox tcpPortTextBox;

        private Label status;

        private Button connectButton;

        /// <summary>
        /// Shared with the controller and the main tab; edits in this panel are written to it
        /// directly.
        /// </summary>
        private TCPIPCommChannel channel;

        /// <summary>
        /// Node whose image indices follow the channel's connection status.
        /// </summary>
        private TreeNode treeNode;

        public TcpIpChannelPropertiesPanel(TCPIPCommChannel channel, TreeNode treeNode)
        {
            this.treeNode = treeNode;

            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle());
            this.ColumnStyles.Add(new ColumnStyle());

            this.Dock = DockStyle.Fill;

            this.RowCount = 8;
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            channelTypeLabel = new Label();
            channelTypeComboBox = new ComboBox();

            serverIpAddrLabel = new Label();
            serverAddrTextBox = new TextBox();

            tcpPortLabel = new Label();
            tcpPortTextBox = new TextBox();

            connectionStatusLabel = new Label();
            status = new Label();

            connectButton = new Button();

            //establish reference to object
            this.channel = channel;

            channelTypeLabel.Anchor = AnchorStyles.None;
            channelTypeLabel.AutoSize = true;
            channelTypeLabel.Text = "Socket Type";

            channelTypeComboBox.Anchor = AnchorStyles.None;
            channelTypeComboBox.Dock = DockStyle.Fill;
            channelTypeComboBox.Width = 64;
            channelTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            channelTypeComboBox.Items.AddRange(new object[] { "Client", "Server" });
            // This selection is made before the handler below is attached, so the constructor does
            // not set the channel's Type and it keeps whatever value it already had.
            channelTypeComboBox.SelectedIndex = 0;
            channelTypeComboBox.SelectedIndexChanged += new EventHandler(channelTypeComboBox_SelectedIndexChanged);

            serverIpAddrLabel.Anchor = AnchorStyles.None;
            serverIpAddrLabel.AutoSize = true;
            serverIpAddrLabel.Text = "Server IP Address";

            serverAddrTextBox.Anchor = AnchorStyles.None;
            serverAddrTextBox.Dock = DockStyle.Fill;

            tcpPortLabel.Anchor = AnchorStyles.None;
            tcpPortLabel.AutoSize = true;
            tcpPortLabel.Text = "TCP Port";

            tcpPortTextBox.Anchor = AnchorStyles.None;
            tcpPortTextBox.Dock = DockStyle.Fill;
            // Filled from the channel before TextChanged is attached, so this first fill does not
            // write back.
            tcpPortTextBox.Text = this.channel.ListeningPort.ToString();
            tcpPortTextBox.TextChanged += new EventHandler(tcpPortTextBox_TextChanged);

            connectionStatusLabel.Anchor = AnchorStyles.None;
            connectionStatusLabel.AutoSize = true;
            connectionStatusLabel.Text = "Connection Status";

            status.Anchor = AnchorStyles.None;
            status.AutoSize = true;
            status.Text = "Inactive";

            connectButton.Anchor = AnchorStyles.None;
            connectButton.AutoSize = true;
            connectButton.Text = "Connect";
            connectButton.Click += new EventHandler(connectButton_Click);

            this.Controls.Add(channelTypeLabel, 0, 0);
            this.Controls.Add(channelTypeComboBox, 1, 0);
            this.Controls.Add(serverIpAddrLabel, 0, 1);
            this.Controls.Add(serverAddrTextBox, 1, 1);
            this.Controls.Add(tcpPortLabel, 0, 2);
            this.Controls.Add(tcpPortTextBox, 1, 2);
            this.Controls.Add(connectionStatusLabel, 0, 3);
            this.Controls.Add(status, 1, 3);
            this.Controls.Add(connectButton, 0, 4);

            SetColumnSpan(connectButton, 2);

            this.channel.ConnectionStatusChangedEvent += channel_ConnectionStatusChangedEvent;
        }

        private void tcpPortTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any exception from parsing (empty, non-numeric or out-of-range Int32 text) or from
            // the assignment puts the channel's current port back into the box. That reset fires
            // TextChanged again, and the restored text then parses cleanly. Example: typing x
            // after 502 gives 502x, which fails, so 502 is restored.
            try
            {
                channel.ListeningPort = Int32.Parse(tcpPortTextBox.Text);
            }
            catch (Exception)
            {
                tcpPortTextBox.Text = channel.ListeningPort.ToString();
            }
        }

        /// <summary>
        /// Signature used to run changeStatus on the UI thread through Invoke.
        /// </summary>
        private delegate void ChangeStatus(ConnectionStatus s);

        private void changeStatus(ConnectionStatus s)
        {
            // Active shows image 11 on the node and any other status shows image 10. The status
            // label shows the enum name.
            if (s == ConnectionStatus.Active)
            {
                treeNode.ImageIndex = 11;
                treeNode.SelectedImageIndex = 11;
            }
            else
            {
                treeNode.ImageIndex = 10;
                treeNode.SelectedImageIndex = 10;
            }

            status.Text = s.ToString();
        }

        private void channel_ConnectionStatusChangedEvent(object sender, ConnectionStatus currentStatus)
        {
            try
            {
                // The status event may arrive on a thread other than the UI thread, so the update
                // goes through Invoke, which waits until the UI thread has applied it. Any
                // exception is discarded, such as when the panel has no window handle or has been
                // disposed.
                this.Invoke(new ChangeStatus(this.changeStatus), new object[] { currentStatus });
            }
            catch (Exception)
            {

            }
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            // Connecting first copies the address box into the channel. The type and address boxes
            // are locked only when Connect reports success and unlocked only when Disconnect does,
            // so a failed call leaves the UI as it was.
            if (!channel.IsActive)
            {
                channel.ServerIpAddress = serverAddrTextBox.Text;
                if (channel.Connect())
                {
                    channelTypeComboBox.Enabled = false;
                    serverAddrTextBox.Enabled = false;
                    connectButton.Text = "Disconnect";
                }
            }
            else
            {
                if (channel.Disconnect())
                {
                    channelTypeComboBox.Enabled = true;
                    serverAddrTextBox.Enabled = true;
                    connectButton.Text = "Connect";
                }
            }

        }

        private void channelTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is Client and anything else is Server. In server mode the address box
            // becomes read-only and shows the channel's local address; switching back to client
            // makes it editable again but keeps that text.
            if (channelTypeComboBox.SelectedIndex == 0)
            {
                channel.Type = TcpIpCommChannelTypes.Client;
                serverAddrTextBox.ReadOnly = false;
            }
            else
            {
                channel.Type = TcpIpCommChannelTypes.Server;
                serverAddrTextBox.ReadOnly = true;
                serverAddrTextBox.Text = channel.LocalIpAddress;
            }
        }
    }

    internal class TcpIpCommChannelController
    {
        private TCPIPCommChannel channel;
        private TcpIpChannelPropertiesPanel propertiesPanel;
        private CommChannelMainTab mainPanel;

        public CommChannelMainTab MainPanel => mainPanel;
        public TcpIpChannelPropertiesPanel PropertiesPanel => propertiesPanel;
        public TCPIPCommChannel Channel => channel;

        /// <summary>
        /// The channel, main tab and properties panel are created together and share one channel
        /// instance; only the panel receives the tree node.
        /// </summary>
        public TcpIpCommChannelController(TreeNode treeNode)
        {
            channel = new TCPIPCommChannel();
            mainPanel = new CommChannelMainTab("TCP/IP Channel", channel);
            propertiesPanel = new TcpIpChannelPropertiesPanel(channel, treeNode);
        }

    }
}
