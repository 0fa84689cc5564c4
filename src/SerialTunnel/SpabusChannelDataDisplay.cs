/*
 * Shows a channel's inputs, outputs, settings and variables as text in four list boxes, and
 * redraws them when the channel raises DataChanged. updateComponents switches the watched channel:
 * it moves one cached handler from the old channel to the new one, then fills the lists.
 * refreshComponents rebuilds every list from scratch. The event handler runs that rebuild on the
 * control's thread.
 */
using System;
using System.Windows.Forms;

namespace SerialTunnel
{
    public partial class SpabusChannelDataDisplay : UserControl
    {
        private SpabusChannel channelRef;
        /// <summary>
        /// Kept in a field so the handler that is detached is the same one that was attached.
        /// </summary>
        private SpabusChannel.DataChangedEventHandler dataChangedEventHandler;

        public SpabusChannelDataDisplay()
        {
            InitializeComponent();

            // hook up the event handler used to update the display controls when data changes.
            dataChangedEventHandler = new SpabusChannel.DataChangedEventHandler(channelRef_DataChanged);
        }

        public void updateComponents(SpabusChannel channelRef)
        {
            // Unregistered the data changed handler
            if (this.channelRef != null)
            {
                this.channelRef.DataChanged -= dataChangedEventHandler;
            }

            // A null argument throws at the attach below, after the old channel has already been
            // detached.
            this.channelRef = channelRef;

            // add data changed event handler
            this.channelRef.DataChanged += dataChangedEventHandler;


            refreshComponents();
        }

        public void refreshComponents()
        {
            // Until a channel has been assigned, a refresh leaves the lists untouched.
            if (this.channelRef != null)
            {
                inputsListBox.Items.Clear();
                foreach (Input input in channelRef.inputs)
                {

                    // Adds one optional digit per decimal point. For example, decPoints 2 gives
                    // "0.##", so 3.14159 shows as "3.14" and 2.5 as "2.5".
                    string format = "0.";
                    for (int i = 0; i < input.decPoints; i++)
                    {
                        format += '#';
                    }

                    // Each entry reads "<address>: value".
                    inputsListBox.Items.Add("<" + input.Address + ">: " + input.Value.ToString(format));
                }

                outputsListBox.Items.Clear();
                foreach (Output output in channelRef.outputs)
                {
                    outputsListBox.Items.Add("<" + output.Address + ">: " + output.currentValue);
                }

                settingsListBox.Items.Clear();
                foreach (Setting setting in channelRef.settings)
                {
                    settingsListBox.Items.Add("<" + setting.Address + ">: " + setting.currentValue);
                }

                variablesListBox.Items.Clear();
                foreach (Variable variable in channelRef.variables)
                {
                    variablesListBox.Items.Add("<" + variable.Address + ">: " + variable.currentValue);
                }
            }
        }

        private delegate void DataChangedDelegate();

        /// <summary>
        /// Invoke waits until refreshComponents finishes on the control's thread, so the thread
        /// raising DataChanged is held for every redraw.
        /// </summary>
        private void channelRef_DataChanged(object sender, EventArgs e)
        {
            // spabus channel object runs on a channelLayer_DataReceivedEvent() thread.
            // invoke control refreshComponents() method as the GUI thread to prevent race conditions and GUI lockups.
            this.Invoke(new DataChangedDelegate(refreshComponents));
        }
    }
}
