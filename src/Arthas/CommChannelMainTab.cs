/*
 * Builds a channel tab whose only content is a nested tab control. That control starts with a line
 * monitor for the given channel, and callers append further pages to it through Add.
 */
using System.Windows.Forms;
using Protocols;

namespace Arthas
{
    class CommChannelMainTab : TabPage
    {
        public TabControl innerTabControl; // Make this public for now.
        LineMonitorTab lineMonitorTab;

        public CommChannelMainTab(string tabName, CommChannel physicalChannel)
        {
            this.Text = tabName;
            this.innerTabControl = new TabControl();
            this.innerTabControl.Dock = DockStyle.Fill;
            this.lineMonitorTab = new LineMonitorTab(physicalChannel);
            // Added first, so the line monitor is always the first inner tab.
            this.innerTabControl.Controls.Add(lineMonitorTab);

            this.Controls.Add(this.innerTabControl);
        }

        public void Add(TabPage tabPage)
        {
            innerTabControl.Controls.Add(tabPage);
        }

    }
}
