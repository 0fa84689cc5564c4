/*
 * Builds a two-column table of labels and combo boxes for a serial line's settings and exposes the
 * combo boxes as public fields for the caller to read and preset. Each combo box is filled once,
 * at construction. Port names are the ones the machine lists at that moment, so a port attached
 * later does not appear but can be typed in. No item is selected at first.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace SerialTunnel
{
    /// <summary>
    /// The settings of a serial line: one combo box each for port name, baud rate, data bits,
    /// parity, stop bits and handshake, filled with their choices. The port name can also be typed.
    /// </summary>
    public class SpabusDriverPropertiesControl : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;

        public ComboBox portNameComboBox;
        public ComboBox baudComboBox;
        public ComboBox dataBitsComboBox;
        public ComboBox parityComboBox;
        public ComboBox stopBitsComboBox;
        public ComboBox handshakeComboBox;

        public SpabusDriverPropertiesControl()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.RowCount = 6;

            portNameComboBox = addRow("Port Name", 0, SerialPort.GetPortNames());
            portNameComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            // The items are boxed ints and Parity, StopBits and Handshake values, so SelectedItem
            // casts straight back to those types, while Text shows their names, such as
            // OnePointFive.
            baudComboBox = addRow("Baud Rate", 1, new object[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 });
            dataBitsComboBox = addRow("Data Bits", 2, new object[] { 5, 6, 7, 8 });
            parityComboBox = addRow("Parity", 3, new object[] { Parity.None, Parity.Odd, Parity.Even, Parity.Mark, Parity.Space });
            stopBitsComboBox = addRow("Stop Bits", 4, new object[] { StopBits.One, StopBits.OnePointFive, StopBits.Two });
            handshakeComboBox = addRow("Handshake", 5, new object[] { Handshake.None, Handshake.XOnXOff, Handshake.RequestToSend, Handshake.RequestToSendXOnXOff });

            // Sizes the control to the table's preferred height, which is the sum of its six
            // auto-size rows.
            this.Height = tableLayoutPanel1.PreferredSize.Height;
            this.Controls.Add(tableLayoutPanel1);
        }

        /// <summary>
        /// Each call appends one auto-size row style, so the row argument must follow call order
        /// for each row to get its own style. The combo box allows only listed choices unless the
        /// caller changes its style.
        /// </summary>
        private ComboBox addRow(string text, int row, object[] choices)
        {
            Label label = new Label();
            label.Anchor = AnchorStyles.None;
            label.AutoSize = true;
            label.Text = text;

            ComboBox comboBox = new ComboBox();
            comboBox.Dock = DockStyle.Fill;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(choices);

            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.Controls.Add(label, 0, row);
            tableLayoutPanel1.Controls.Add(comboBox, 1, row);
            return comboBox;
        }
    }
}
