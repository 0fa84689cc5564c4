/*
 * Checks the DNP3 server's controller and panels: what adding a server to a channel puts in the
 * tree and tabs, and how the binary, analog and event grids edit the server's point lists. It also
 * checks that a server answers a link status request over TCP/IP and serial channels. ServerTabs
 * builds a controller outside mainForm and returns its inner tab control, whose pages are binary
 * inputs, analog inputs and events in that order; Grid takes the DataGridView out of one of those
 * pages. Grid edits are checked through the lists bound behind DataSource, and the protocol checks
 * reuse Frame and Exchange from Dnp3Tests.
 */
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Windows.Forms;
using Protocols;
using Protocols.DNP3;
using Xunit;
using static Arthas.Tests.FormHelpers;

namespace Arthas.Tests
{
    public class Dnp3PanelTests
    {
        [Fact]
        public void AddDnp3ServerMakesItsNodeTabsAndAddressPanel()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                TreeNode channelNode = AddTcpIpChannel(form);
                // The menu item text carries literal quotes around DNP3.
                RightClick(Tree(form), channelNode, "Add \"DNP3\" Server");

                TreeNode serverNode = channelNode.Nodes[0];
                Assert.Equal("DNP3 Server", serverNode.Text);
                Assert.Equal(9, serverNode.ImageIndex);
                // Page 0 of the channel's inner tabs is its line monitor, so the server's tab
                // comes next at 1.
                TabControl channelTabs = ((CommChannelMainTab)MainTabs(form).TabPages[0]).innerTabControl;
                Assert.Equal("DNP3 Server", channelTabs.TabPages[1].Text);
                Assert.Equal(new[] { "Binary Inputs", "Analog Inputs", "Events" },
                    ((TabControl)channelTabs.TabPages[1].Controls[0]).TabPages.Cast<TabPage>().Select(t => t.Text));

                Tree(form).SelectedNode = serverNode;
                TextBox address = (TextBox)((DNP3ServerPropertiesPanel)PropertiesPage(form).Controls[0]).GetControlFromPosition(1, 0);
                Assert.Equal("0", address.Text);
                // The address box starts at 0; typing 7 changes the address the server answers to,
                // which the link status request below checks.
                address.Text = "7";

                // The server now answers on its channel as address 7.
                TCPIPCommChannel channel = ((TcpIpCommChannelController)channelNode.Tag).Channel;
                // The channel is put in server mode on a free port directly, not through its
                // panel.
                channel.Type = TCPIPCommChannel.TcpIpCommChannelTypes.Server;
                channel.ListeningPort = FreePort();
                Assert.True(channel.Connect());
                using (TcpClient master = new TcpClient())
                {
                    master.Connect(IPAddress.Loopback, channel.ListeningPort);
                    // Master 1024 asks station 7 for link status (0xC9) and expects the 10-byte
                    // status reply (0x0B) from 7 back to 1024.
                    Assert.Equal(Dnp3Tests.Frame(0x0B, 1024, 7), Dnp3Tests.Exchange(master.GetStream(), Dnp3Tests.Frame(0xC9, 7, 1024), 10));
                }
                channel.Disconnect();
            }
        }

        private static TabControl ServerTabs(Form form)
        {
            // Address 0, an unconnected channel and a spare tree node are enough to build the
            // panels; MainPanel must be a TabPage, since a TabControl accepts only pages.
            DNP3ServerController controller = new DNP3ServerController(0, new TCPIPCommChannel(), new TreeNode());
            TabControl tabs = new TabControl();
            tabs.Controls.Add(controller.MainPanel);
            form.Controls.Add(tabs);
            // Showing the form creates the controls' handles before the grids and buttons are
            // used.
            form.Show();
            return (TabControl)controller.MainPanel.Controls[0];
        }

        private static DataGridView Grid(TabPage page)
        {
            // The two inputs pages hold their grid in a layout panel; the events page holds it alone.
            return page.Controls[0] as DataGridView ?? (DataGridView)page.Controls[0].Controls[0];
        }

        [Fact]
        public void BinaryInputsGridEditsTheServersPoints()
        {
            using (Form form = new Form())
            {
                TabPage page = ServerTabs(form).TabPages[0];
                DataGridView grid = Grid(page);
                Assert.Equal(new[] { "Point", "State", "On-line", "Restart", "Comm Lost", "Remote Forced", "Local Forced", "Chatter Filter", "(Reserved)", "Event Class" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // The binary grid is bound straight to the server's BindingList, so cell edits
                // land on its points.
                BindingList<BinaryInput> points = (BindingList<BinaryInput>)grid.DataSource;

                // The Add button sits at column 1, row 0 of the page's layout panel; two clicks
                // give points with IDs 0 and 1.
                Button add = (Button)((TableLayoutPanel)page.Controls[0]).GetControlFromPosition(1, 0);
                add.PerformClick();
                add.PerformClick();
                Assert.Equal(new ushort[] { 0, 1 }, points.Select(p => p.ID));
                grid.Rows[1].Cells["Point"].Value = (ushort)4;
                grid.Rows[1].Cells["State"].Value = true;
                grid.Rows[1].Cells["Event Class"].Value = EventClasses.EventClass3;
                Assert.Equal(4, points[1].ID);
                Assert.True(points[1].State);
                Assert.Equal(EventClasses.EventClass3, points[1].EventClass);

                // The user selects the first row and presses Delete.
                grid.Rows[0].Selected = true;
                // ProcessDeleteKey is not public, so it is invoked through reflection; it removes
                // the selected row and its point, leaving only ID 4.
                typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Delete });
                Assert.Equal(4, points.Single().ID);
            }
        }

        [Fact]
        public void AnalogInputsButtonsAddAndRemoveTheLastPoint()
        {
            using (Form form = new Form())
            {
                TabControl tabs = ServerTabs(form);
                TabPage page = tabs.TabPages[1];
                // This page is selected before its buttons and grid are used; the binary page
                // comes first and is selected already.
                tabs.SelectedTab = page;
                TableLayoutPanel layout = (TableLayoutPanel)page.Controls[0];
                Button add = (Button)layout.GetControlFromPosition(1, 0);
                Button remove = (Button)layout.GetControlFromPosition(1, 1);
                DataGridView grid = Grid(page);

                add.PerformClick();
                add.PerformClick();
                grid.Rows[1].Cells["Value"].Value = (short)-5;
                // Unlike the binary grid, the analog grid goes through a BindingSource, so the
                // list sits one DataSource deeper.
                BindingList<AnalogInput16> points = (BindingList<AnalogInput16>)((BindingSource)grid.DataSource).DataSource;
                Assert.Equal(new uint[] { 0, 1 }, points.Select(p => p.ID));
                Assert.Equal(-5, points[1].Value);

                // These are three clicks on two points: the third finds the list empty and must
                // leave it empty without failing.
                remove.PerformClick();
                remove.PerformClick();
                remove.PerformClick();
                Assert.Empty(points);
            }
        }

        [Fact]
        public void ChangingAPointOfAnEventClassAddsAnEventRow()
        {
            using (Form form = new Form())
            {
                TabControl tabs = ServerTabs(form);
                DataGridView points = Grid(tabs.TabPages[0]);
                DataGridView events = Grid(tabs.TabPages[2]);
                BindingList<BinaryInput> list = (BindingList<BinaryInput>)points.DataSource;
                list.Add(new BinaryInput { ID = 3, EventClass = EventClasses.EventClass1 });
                list.Add(new BinaryInput { ID = 8 });

                // Both points change, yet only one event row appears, for point 3 of class 1.
                points.Rows[0].Cells["State"].Value = true;
                points.Rows[1].Cells["State"].Value = true;

                Event row = (Event)events.Rows[0].DataBoundItem;
                // With AllowUserToAddRows the grid shows an empty new row at the end, which is
                // left out of the count.
                Assert.Equal(1, events.Rows.Count - (events.AllowUserToAddRows ? 1 : 0));
                Assert.Equal(EventClasses.EventClass1, row.EventClass);
                Assert.Equal(EventTypes.ConvertEventToEvent, row.EventType);
                Assert.Equal((ushort)3, row.PointID);
            }
        }

        [Fact]
        public void ServerAnswersOnASerialChannel()
        {
            using (SerialLine line = new SerialLine())
            using (System.IO.FileStream peer = new System.IO.FileStream(line.PeerPath, System.IO.FileMode.Open))
            {
                SerialCommChannel channel = new SerialCommChannel();
                Assert.True(channel.Connect(line.ComPath, 9600, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One, System.IO.Ports.Handshake.None));
                // The controller is not stored; building it on the open channel is enough for its
                // server at address 1 to answer.
                new DNP3ServerController(1, channel, new TreeNode());

                // The peer end of the pseudo-terminal acts as master 1024 and asks station 1 for
                // link status.
                Assert.Equal(Dnp3Tests.Frame(0x0B, 1024, 1), Dnp3Tests.Exchange(peer, Dnp3Tests.Frame(0xC9, 1, 1024), 10));
                channel.Disconnect();
            }
        }
    }
}
