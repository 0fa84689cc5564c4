/*
 * Builds the DNP3 server tab as a nested tab control with three panels. The binary and analog
 * input panels get the server's own lists, and the events panel gets the server itself.
 */
using System.Windows.Forms;
using Protocols;

namespace Arthas
{
    class DNP3ServerMainPanel : TabPage
    {
        Protocols.DNP3.Server server;
        TabControl innerTabControl;
        DNP3BinaryInputsControlPanel binpanel;
        DNP3AnalogInputsControlPanel ainpanel;
        DNP3EventsControlPanel eventsPanel;

        public DNP3ServerMainPanel(Protocols.DNP3.Server server)
        {
            this.Text = "DNP3 Server";
            this.server = server;
            this.innerTabControl = new TabControl();
            this.innerTabControl.Dock = DockStyle.Fill;
            this.binpanel = new DNP3BinaryInputsControlPanel(server.BinaryInputsList);
            this.ainpanel = new DNP3AnalogInputsControlPanel(server.AnalogInputsList);
            // On construction, the events panel subscribes to the server's binary input list.
            // Changes to a point with an event class then appear as event rows.
            this.eventsPanel = new DNP3EventsControlPanel(server);
            // The order of these adds sets the tab order: binary, analog, events.
            this.innerTabControl.Controls.Add(binpanel);
            this.innerTabControl.Controls.Add(ainpanel);
            this.innerTabControl.Controls.Add(eventsPanel);
            this.Controls.Add(innerTabControl);
        }
    }
}
