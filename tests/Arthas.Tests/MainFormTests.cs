/*
 * Checks the main window as it first appears, and what adding and deleting channels does to the
 * tree, the main tabs and the properties page. Each test builds and shows a mainForm and drives it
 * through FormHelpers, which right-clicks tree nodes and clicks context menu items. The assembly
 * attribute makes xUnit run the tests of this assembly one at a time, so forms, loopback ports and
 * pseudo-terminals from different tests never overlap.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Arthas.Tests.FormHelpers;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Arthas.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsWithTheArthasRootAndItsChannelMenu()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                // The title is compared exactly as it stands, double space included.
                Assert.Equal("Arthas -  Analizador de Protocolos", form.Text);
                TreeView tree = Tree(form);
                Assert.Equal("Arthas", tree.Nodes[0].Text);
                Assert.Equal(new[] { "Add Serial Channel", "Add TCP/IP Channel" },
                    tree.Nodes[0].ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // No channel exists yet, so there are no main tabs.
                Assert.Empty(MainTabs(form).TabPages);
            }
        }

        [Fact]
        public void AddTcpIpChannelMakesItsNodeTabAndPropertiesPanel()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                TreeNode node = AddTcpIpChannel(form);
                Assert.Equal("TCP/IP Channel", node.Text);
                CommChannelMainTab tab = (CommChannelMainTab)MainTabs(form).TabPages[0];
                Assert.Equal("TCP/IP Channel", tab.Text);
                // A channel's tab opens with a line monitor as its first inner page.
                Assert.IsType<LineMonitorTab>(tab.innerTabControl.TabPages[0]);

                Tree(form).SelectedNode = node;
                Assert.IsType<TcpIpChannelPropertiesPanel>(PropertiesPage(form).Controls[0]);
            }
        }

        [Fact]
        public void AddSerialChannelMakesItsNodeTabAndPropertiesPanel()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                TreeView tree = Tree(form);
                RightClick(tree, tree.Nodes[0], "Add Serial Channel");
                TreeNode node = tree.Nodes[0].Nodes[0];
                // A serial channel's node is named COM, while its tab is named Serial Channel.
                Assert.Equal("COM", node.Text);
                CommChannelMainTab tab = (CommChannelMainTab)MainTabs(form).TabPages[0];
                Assert.Equal("Serial Channel", tab.Text);
                Assert.IsType<LineMonitorTab>(tab.innerTabControl.TabPages[0]);

                tree.SelectedNode = node;
                Assert.IsType<SerialChannelPropertiesPanel>(PropertiesPage(form).Controls[0]);
            }
        }

        [Fact]
        public void DeletingTheSecondOfThreeChannelsRemovesItsOwnTab()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                TreeView tree = Tree(form);
                // A DNP3 driver node first: it has no tab, so node and tab positions differ.
                typeof(mainForm).GetMethod("AddSlaveDNP3StripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, null });
                RightClick(tree, tree.Nodes[0], "Add Serial Channel");
                TreeNode second = AddTcpIpChannel(form);
                RightClick(tree, tree.Nodes[0], "Add Serial Channel");

                // The TCP/IP node's menu calls its delete item Delete COM Sniffer.
                RightClick(tree, second, "Delete COM Sniffer");

                Assert.Equal(new[] { "DNP3 Driver", "COM", "COM" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Only the two serial tabs remain, so the tab removed belongs to the deleted
                // channel, not to the node's position.
                Assert.Equal(new[] { "Serial Channel", "Serial Channel" }, MainTabs(form).TabPages.Cast<TabPage>().Select(t => t.Text));
            }
        }
    }
}
