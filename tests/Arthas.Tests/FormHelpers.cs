using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Arthas.Tests
{
    /// <summary>
    /// Drives the real form the way a user does: right-clicks, menu items, selections.
    /// </summary>
    static class FormHelpers
    {
        public static TreeView Tree(mainForm form)
        {
            return (TreeView)form.Controls.Find("arthasTreeView", true)[0];
        }

        public static TabControl MainTabs(mainForm form)
        {
            return (TabControl)form.Controls.Find("mainTabControl", true)[0];
        }

        public static Control PropertiesPage(mainForm form)
        {
            return form.Controls.Find("properiesTabPage", true)[0];
        }

        /// <summary>
        /// Right-clicks the node, then clicks the item of its context menu with that text.
        /// </summary>
        public static void RightClick(TreeView tree, TreeNode node, string menuText)
        {
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0) });
            node.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == menuText).PerformClick();
        }

        public static TreeNode AddTcpIpChannel(mainForm form)
        {
            TreeView tree = Tree(form);
            RightClick(tree, tree.Nodes[0], "Add TCP/IP Channel");
            return tree.Nodes[0].Nodes[tree.Nodes[0].Nodes.Count - 1];
        }

        /// <summary>
        /// Pumps the UI thread's messages until the condition holds, for five seconds at most.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// A socat pseudo-terminal pair, the serial line stand-in of stubs/: Arthas opens ComPath,
    /// and the test is the device at PeerPath. The tests run under stubs/serial-line.
    /// </summary>
    sealed class SerialLine : IDisposable
    {
        private Process socat;
        public string ComPath, PeerPath;

        public SerialLine()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ComPath = Path.Combine(dir, "com");
            PeerPath = Path.Combine(dir, "peer");
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + ComPath + " pty,raw,echo=0,link=" + PeerPath);
            FormHelpers.WaitFor(() => File.Exists(ComPath) && File.Exists(PeerPath));
        }

        public void Dispose()
        {
            socat.Kill();
        }
    }
}
