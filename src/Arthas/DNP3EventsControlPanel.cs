using System.ComponentModel;
using System.Windows.Forms;

using Protocols.DNP3;

namespace Arthas
{
    class DNP3EventsControlPanel : TabPage
    {
        private DataGridView dgv;
        private BindingSource bs;

        Server server;
        public DNP3EventsControlPanel(Server server)
        {
            Text = "Events";
            
            // Store the link to the server. 
            this.server = server;

            // Create the DataGridView instance.
            dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;

            bs = new BindingSource();
            // Binding to the Event type rather than a list gives the grid its columns while it is
            // still empty.
            bs.DataSource = typeof(Event);
            dgv.DataSource = bs;

            // Register for notification of change to the server.
            // If a change occurs to the status of a point we need to add
            // a "ConvertEventToEvent" operation to our list of events shown
            // for that point.
            this.server.BinaryInputsList.ListChanged += BinaryInputsList_ListChanged;
            
            Controls.Add(dgv);
        }

        private void BinaryInputsList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only item changes create event rows; adds, removes and resets of the binary input
            // list are ignored.
            switch (e.ListChangedType)
            {
                // If an item of the binary input list (e.g. status change) occurs
                // then look to see if they event class is non-zero, and if so
                // create a new change of event event to be added to the event list.
                case ListChangedType.ItemChanged:
                    // NewIndex is the changed point's position in the server's binary input list,
                    // not a row in this grid.
                    BinaryInput bi = this.server.BinaryInputsList[e.NewIndex];
                    if (bi.EventClass != EventClasses.EventClassNone)
                    {
                        bs.Add(new Event(bi.EventClass, EventTypes.ConvertEventToEvent, bi.ID));
                    }
                    break;
            }
        }

        private void server_EventOccurred(object sender, Event e)
        {
            bs.Add(e);
        }
    }
}
