using System;
using System.Threading;
using System.Windows.Forms;
using Protocols;

namespace Arthas
{
    /// <summary>
    /// Shows the bytes that a channel receives, as hex, one line per read.
    /// </summary>
    class LineMonitorTab : TabPage
    {
        private RichTextBox monitorTextBox;
        // The UI thread's context: the tab may have no handle of its own while it is not shown.
        private SynchronizationContext uiContext;

        public LineMonitorTab(CommChannel channel)
        {
            this.Text = "Line Monitor";
            this.uiContext = SynchronizationContext.Current;

            monitorTextBox = new RichTextBox();
            monitorTextBox.Dock = DockStyle.Fill;
            monitorTextBox.ReadOnly = true;
            this.Controls.Add(monitorTextBox);

            channel.DataReceivedEvent += channel_DataReceivedEvent;
        }

        /// <summary>
        /// Runs on the channel's reading thread: the line is posted to the UI thread, so the
        /// reading goes on at once.
        /// </summary>
        private void channel_DataReceivedEvent(object sender, CommChannel.DataEventArgs e)
        {
            string line = BitConverter.ToString(e.Data).Replace('-', ' ') + Environment.NewLine;
            uiContext.Post(state => monitorTextBox.AppendText(line), null);
        }
    }
}
