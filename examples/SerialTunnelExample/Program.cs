/*
 * Opens one window with the SerialTunnel controls side by side. Main runs the form's message loop.
 * The constructor builds a tree with one COM node and a slave under it, fills a channel with five
 * sample points, places the controls in a two-column, three-row table and starts a one-second
 * timer. Each tick swaps the channel's first input for a higher one, so the data display can be
 * seen changing while the form is open.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using SerialTunnel;

namespace SerialTunnelExample
{
    /// <summary>
    /// The SerialTunnel library's example: its controls in one form, on data made up here.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms expects its UI thread to be in a single-threaded apartment, and
        /// Application.Run keeps the message loop going until the form closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new ExampleForm());
        }
    }

    class ExampleForm : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TreeView treeView;
        private SerialComItem serialComItem;
        private SpabusSlavePropertiesControl slavePropertiesControl;
        private SpabusChannelDataDisplay channelDataDisplay;
        private BinaryDriverControl binaryDriverControl;
        /// <summary>
        /// The constructor fills this channel and timer_Tick changes it.
        /// </summary>
        private SpabusChannel channel;
        private Timer timer;

        public ExampleForm()
        {
            this.Text = "SerialTunnel Example";
            this.ClientSize = new System.Drawing.Size(760, 620);

            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.ColumnCount = 2;
            // The left column is 240 pixels wide and the right one takes the rest. The rows are
            // 120 pixels for the tree, auto-size for the serial settings, and the remainder for
            // the slave settings.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 120));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            // A serial item at 9600 baud, 8 data bits, no parity, one stop bit, no handshake, with
            // its driver node and one slave under it.
            treeView = new TreeView();
            treeView.Dock = DockStyle.Fill;
            TreeNode comNode = treeView.Nodes.Add("COM");
            // The first argument is 0 when the machine lists any serial port and -1 when it lists
            // none.
            serialComItem = new SerialComItem(SerialPort.GetPortNames().Length > 0 ? 0 : -1, 3, 3, 0, 0, 0);
            serialComItem.addSpaSlaveDriver(1, comNode);
            // This indexes the first child of comNode, so it relies on addSpaSlaveDriver having
            // added one; with no child it throws ArgumentOutOfRangeException.
            TreeNode slaveNode = comNode.Nodes[0].Nodes.Add("Slave 1");
            treeView.ExpandAll();

            slavePropertiesControl = new SpabusSlavePropertiesControl();
            slavePropertiesControl.updateComponents(new SpabusSlave { Id = 1 }, slaveNode);

            channel = new SpabusChannel();
            channel.inputs.Add(new Input { Address = 1, decPoints = 2, Value = 3.5 });
            channel.inputs.Add(new Input { Address = 2, decPoints = 0, Value = 220 });
            channel.outputs.Add(new Output { Address = 1, currentValue = 1 });
            channel.settings.Add(new Setting { Address = 10, currentValue = 0.8 });
            channel.variables.Add(new Variable { Address = 20, currentValue = 5 });
            channelDataDisplay = new SpabusChannelDataDisplay();
            channelDataDisplay.updateComponents(channel);

            binaryDriverControl = new BinaryDriverControl();
            binaryDriverControl.Dock = DockStyle.Fill;
            serialComItem.serialComPropertiesControl.Dock = DockStyle.Fill;

            tableLayoutPanel1.Controls.Add(treeView, 0, 0);
            tableLayoutPanel1.Controls.Add(serialComItem.serialComPropertiesControl, 0, 1);
            tableLayoutPanel1.Controls.Add(slavePropertiesControl, 0, 2);
            tableLayoutPanel1.Controls.Add(channelDataDisplay, 1, 0);
            // The data display covers the right column's first two rows, which leaves row 2 to the
            // binary driver control.
            tableLayoutPanel1.SetRowSpan(channelDataDisplay, 2);
            tableLayoutPanel1.Controls.Add(binaryDriverControl, 1, 2);
            this.Controls.Add(tableLayoutPanel1);

            timer = new Timer();
            // This is a Windows Forms timer, so Tick runs on the UI thread, the same thread that
            // built the channel and its display.
            timer.Interval = 1000;
            timer.Tick += timer_Tick;
            timer.Start();
        }

        /// <summary>
        /// Replaces the first input with one a quarter higher: the collection changes, so the
        /// channel raises DataChanged and the display refreshes.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            Input input = channel.inputs[0];
            // Address and decPoints carry over unchanged. Starting from 3.5, the value reads 3.75,
            // 4.0 and 4.25 after one, two and three ticks.
            channel.inputs[0] = new Input { Address = input.Address, decPoints = input.decPoints, Value = input.Value + 0.25 };
        }
    }
}
