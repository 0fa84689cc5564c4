/*
 * Exercises the TCP/IP and serial channels of the main form through their properties panels. Each
 * test presses the Connect button and reads back the button text, enabled states, status label,
 * tree node image and line monitor. Each test builds a shown mainForm, adds a channel through the
 * root node's context menu and selects its node, which makes that channel's panel the first
 * control of the properties page. Panel controls are reached by grid cell: for TCP/IP, type (1,0),
 * address (1,1), port (1,2), status (1,3) and Connect (0,4); for serial, settings (0,0) and
 * Connect (0,1). Real loopback sockets and a socat pseudo-terminal pair act as the far end, and
 * WaitFor pumps messages until the channel's events reach the UI.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using SerialTunnel;
using Xunit;
using static Arthas.Tests.FormHelpers;

namespace Arthas.Tests
{
    public class ChannelTests
    {
        /// <summary>
        /// The form is shown first so the controls get their handles; selecting the new node is
        /// what puts its panel on the properties page.
        /// </summary>
        private static TcpIpChannelPropertiesPanel SelectTcpIpChannel(mainForm form, out TreeNode node)
        {
            form.Show();
            node = AddTcpIpChannel(form);
            Tree(form).SelectedNode = node;
            return (TcpIpChannelPropertiesPanel)PropertiesPage(form).Controls[0];
        }

        /// <summary>
        /// This returns the first control of the first inner page of the first main tab, so it is
        /// the monitor of the first channel added.
        /// </summary>
        private static RichTextBox LineMonitor(mainForm form)
        {
            return (RichTextBox)((CommChannelMainTab)MainTabs(form).TabPages[0]).innerTabControl.TabPages[0].Controls[0];
        }

        [Fact]
        public void ServerModeListensServesAPeerAndStops()
        {
            using (mainForm form = new mainForm())
            {
                TcpIpChannelPropertiesPanel panel = SelectTcpIpChannel(form, out TreeNode node);
                ComboBox type = (ComboBox)panel.GetControlFromPosition(1, 0);
                TextBox address = (TextBox)panel.GetControlFromPosition(1, 1);
                Label status = (Label)panel.GetControlFromPosition(1, 3);
                Button connect = (Button)panel.GetControlFromPosition(0, 4);
                int port = FreePort();

                // Index 1 is server mode: the address box turns read-only and holds an IPv4
                // address of its own, so only the port is typed.
                type.SelectedIndex = 1;
                Assert.True(address.ReadOnly);
                Assert.Equal(AddressFamily.InterNetwork, IPAddress.Parse(address.Text).AddressFamily);
                panel.GetControlFromPosition(1, 2).Text = port.ToString();
                // In server mode Connect starts listening; the button then reads Disconnect, and
                // type and address stay locked until it is pressed again.
                connect.PerformClick();
                Assert.Equal("Disconnect", connect.Text);
                Assert.False(type.Enabled || address.Enabled);

                using (TcpClient peer = new TcpClient())
                {
                    peer.Connect(IPAddress.Loopback, port);
                    // A connected peer turns the status to Active and the node image to 11. Bytes
                    // it sends appear in the monitor as upper-case hex pairs separated by spaces.
                    WaitFor(() => status.Text == "Active");
                    Assert.Equal(11, node.ImageIndex);
                    peer.GetStream().Write(new byte[] { 0x05, 0x64, 0xAB }, 0, 3);
                    WaitFor(() => LineMonitor(form).Text.Contains("05 64 AB"));
                }
                // Closing the peer at the end of the using block drops the status from Active and
                // puts the image back to 10.
                WaitFor(() => status.Text != "Active");
                Assert.Equal(10, node.ImageIndex);

                connect.PerformClick();
                Assert.Equal("Connect", connect.Text);
                Assert.True(type.Enabled && address.Enabled);
                // After Disconnect nothing listens on the port, so a new connection is refused
                // with a SocketException.
                Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, port));
            }
        }

        [Fact]
        public void ClientModeConnectsToTheTypedAddress()
        {
            // With port 0 the system picks a free port, read back from LocalEndpoint below, so the
            // panel dials a listener that exists.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (mainForm form = new mainForm())
            {
                TcpIpChannelPropertiesPanel panel = SelectTcpIpChannel(form, out TreeNode node);
                Button connect = (Button)panel.GetControlFromPosition(0, 4);
                panel.GetControlFromPosition(1, 1).Text = "127.0.0.1";
                panel.GetControlFromPosition(1, 2).Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();

                connect.PerformClick();

                Assert.Equal("Disconnect", connect.Text);
                // The test's side of the connection is accepted and kept open while the status is
                // polled for Active.
                using (TcpClient accepted = listener.AcceptTcpClient())
                    WaitFor(() => panel.GetControlFromPosition(1, 3).Text == "Active");
            }
            listener.Stop();
        }

        [Fact]
        public void ClientConnectThatFailsLeavesThePanelAsItWas()
        {
            using (mainForm form = new mainForm())
            {
                TcpIpChannelPropertiesPanel panel = SelectTcpIpChannel(form, out TreeNode node);
                Button connect = (Button)panel.GetControlFromPosition(0, 4);
                // There are two ways to fail: the loopback port has no listener, or the text
                // cannot be parsed as an address. Both must leave Connect, unlocked fields and
                // Inactive.
                foreach (string address in new[] { "127.0.0.1", "not an address" })
                {
                    panel.GetControlFromPosition(1, 1).Text = address;
                    panel.GetControlFromPosition(1, 2).Text = FreePort().ToString();

                    connect.PerformClick();

                    Assert.Equal("Connect", connect.Text);
                    Assert.True(panel.GetControlFromPosition(1, 0).Enabled && panel.GetControlFromPosition(1, 1).Enabled);
                    Assert.Equal("Inactive", panel.GetControlFromPosition(1, 3).Text);
                }
            }
        }

        [Fact]
        public void PortTextThatDoesNotParsePutsBackTheStoredPort()
        {
            using (mainForm form = new mainForm())
            {
                TcpIpChannelPropertiesPanel panel = SelectTcpIpChannel(form, out TreeNode node);
                Control port = panel.GetControlFromPosition(1, 2);
                // A port text that parses is stored at once in the channel's ListeningPort. Empty
                // text does not parse, so the box is reset to the stored 502.
                port.Text = "502";
                Assert.Equal(502, ((TcpIpCommChannelController)node.Tag).Channel.ListeningPort);
                port.Text = "";
                Assert.Equal("502", port.Text);
            }
        }

        private static SerialChannelPropertiesPanel SelectSerialChannel(mainForm form)
        {
            form.Show();
            TreeView tree = Tree(form);
            RightClick(tree, tree.Nodes[0], "Add Serial Channel");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            return (SerialChannelPropertiesPanel)PropertiesPage(form).Controls[0];
        }

        [Fact]
        public void SerialChannelOpensThePortWithItsSettingsAndShowsWhatItReceives()
        {
            using (SerialLine line = new SerialLine())
            using (mainForm form = new mainForm())
            {
                SerialChannelPropertiesPanel panel = SelectSerialChannel(form);
                SpabusDriverPropertiesControl settings = (SpabusDriverPropertiesControl)panel.GetControlFromPosition(0, 0);
                Button connect = (Button)panel.GetControlFromPosition(0, 1);
                // The port name is the pseudo-terminal end that Arthas opens; the baud rate is
                // checked afterwards on the open port.
                settings.portNameComboBox.Text = line.ComPath;
                settings.baudComboBox.SelectedItem = 19200;

                connect.PerformClick();

                Assert.Equal("Disconnect", connect.Text);
                Assert.False(settings.Enabled);
                // stty reports the speed of the opened pseudo-terminal, which shows the baud
                // setting was applied on open, not only held in the control.
                Process stty = Process.Start(new ProcessStartInfo("stty", "-F " + line.ComPath + " speed") { RedirectStandardOutput = true, UseShellExecute = false });
                Assert.Equal("19200", stty.StandardOutput.ReadToEnd().Trim());
                // Bytes written to the peer end arrive on the port Arthas holds and show in the
                // monitor as hex.
                File.WriteAllBytes(line.PeerPath, new byte[] { 0x01, 0xFE });
                WaitFor(() => LineMonitor(form).Text.Contains("01 FE"));

                connect.PerformClick();
                Assert.Equal("Connect", connect.Text);
                Assert.True(settings.Enabled);
            }
        }

        [Fact]
        public void SerialPortThatCannotBeOpenedLeavesThePanelAsItWas()
        {
            using (mainForm form = new mainForm())
            {
                SerialChannelPropertiesPanel panel = SelectSerialChannel(form);
                SpabusDriverPropertiesControl settings = (SpabusDriverPropertiesControl)panel.GetControlFromPosition(0, 0);
                Button connect = (Button)panel.GetControlFromPosition(0, 1);
                // Neither a path that does not exist nor an empty name opens; after each, the
                // button still reads Connect and the settings stay editable.
                foreach (string portName in new[] { "/dev/no-such-port", "" })
                {
                    settings.portNameComboBox.Text = portName;

                    connect.PerformClick();

                    Assert.Equal("Connect", connect.Text);
                    Assert.True(settings.Enabled);
                }
            }
        }
    }
}
