/*
 * Lets the user see and edit a DNP3 server's address. The controller makes one Server on the given
 * channel and passes that same object to a main panel and a properties panel, so an address typed
 * into the properties panel becomes the server's address. The Server constructor subscribes to the
 * channel, so building the controller is enough for the server to start answering frames.
 */
using System;
using System.Windows.Forms;
using Protocols;
using Protocols.DNP3;

namespace Arthas
{
    /// <summary>
    /// Properties editor for one DNP3 server: its address. Text that does not parse as a 16-bit
    /// address puts back the stored one.
    /// </summary>
    internal class DNP3ServerPropertiesPanel : TableLayoutPanel
    {
        private Label addressLabel;

        private TextBox addressTextBox;

        private Server server;

        public DNP3ServerPropertiesPanel(Server server)
        {
            this.server = server;

            this.ColumnCount = 2;
            this.ColumnStyles.Add(new ColumnStyle());
            this.ColumnStyles.Add(new ColumnStyle());

            this.Dock = DockStyle.Fill;

            this.RowCount = 2;
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            addressLabel = new Label();
            addressLabel.Anchor = AnchorStyles.None;
            addressLabel.AutoSize = true;
            addressLabel.Text = "DNP3 Address";

            addressTextBox = new TextBox();
            addressTextBox.Dock = DockStyle.Fill;
            addressTextBox.Text = server.Address.ToString();
            addressTextBox.TextChanged += new EventHandler(addressTextBox_TextChanged);

            this.Controls.Add(addressLabel, 0, 0);
            this.Controls.Add(addressTextBox, 1, 0);
        }

        /// <summary>
        /// Text outside 0 to 65535, such as "70000", "-1" or an emptied box, fails the parse and is
        /// replaced by the stored address. That write raises TextChanged again, which parses and
        /// stores the same value.
        /// </summary>
        private void addressTextBox_TextChanged(object sender, EventArgs e)
        {
            UInt16 value;
            if (UInt16.TryParse(addressTextBox.Text, out value))
                server.Address = value;
            else
                addressTextBox.Text = server.Address.ToString();
        }
    }

    /// <summary>
    /// Builds one DNP3 server on a channel, with its main panel and its properties panel.
    /// </summary>
    internal class DNP3ServerController
    {
        private Server server;
        private DNP3ServerPropertiesPanel propertiesPanel;
        private DNP3ServerMainPanel mainPanel;

        public DNP3ServerMainPanel MainPanel => mainPanel;
        public DNP3ServerPropertiesPanel PropertiesPanel => propertiesPanel;

        public DNP3ServerController(int address, CommChannel channel, TreeNode treeNode)
        {
            server = new Server(address, channel);
            mainPanel = new DNP3ServerMainPanel(server);
            propertiesPanel = new DNP3ServerPropertiesPanel(server);
        }
    }
}
