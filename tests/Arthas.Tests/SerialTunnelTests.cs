/*
 * Checks the SPABUS views of the serial tunnel: the data display's list boxes, the slave
 * properties control, the serial settings of a SerialComItem and the binary driver control. Each
 * control is built on its own, without mainForm. It is read through its public fields, or through
 * reflection for the item's private SerialPort.
 */
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SerialTunnel;
using Xunit;

namespace Arthas.Tests
{
    public class SerialTunnelTests
    {
        [Fact]
        public void DataDisplayShowsTheChannelAndRefreshesWhenItChanges()
        {
            using (Form form = new Form())
            {
                SpabusChannel channel = new SpabusChannel();
                channel.inputs.Add(new Input { Address = 1, decPoints = 2, Value = 3.5 });
                channel.inputs.Add(new Input { Address = 2, decPoints = 0, Value = 219.6 });
                channel.outputs.Add(new Output { Address = 3, currentValue = 1 });
                channel.settings.Add(new Setting { Address = 4, currentValue = 0.8 });
                channel.variables.Add(new Variable { Address = 5, currentValue = 7 });
                SpabusChannelDataDisplay display = new SpabusChannelDataDisplay();
                form.Controls.Add(display);
                form.Show();
                // Items read as address in angle brackets, then the value rounded to decPoints
                // places: 3.5 at 2 places stays 3.5, and 219.6 at 0 places becomes 220.
                display.updateComponents(channel);

                Assert.Equal(new object[] { "<1>: 3.5", "<2>: 220" }, display.inputsListBox.Items.Cast<object>());
                Assert.Equal("<3>: 1", display.outputsListBox.Items[0]);
                Assert.Equal("<4>: 0.8", display.settingsListBox.Items[0]);
                Assert.Equal("<5>: 7", display.variablesListBox.Items[0]);

                // Replacing an input and adding a variable update the list boxes with no second
                // updateComponents call, so the display follows changes to the channel's lists.
                channel.inputs[0] = new Input { Address = 1, decPoints = 2, Value = 3.75 };
                channel.variables.Add(new Variable { Address = 6, currentValue = 8 });
                Assert.Equal("<1>: 3.75", display.inputsListBox.Items[0]);
                Assert.Equal("<6>: 8", display.variablesListBox.Items[1]);
            }
        }

        [Fact]
        public void SlavePropertiesShowTheIdAndWriteBackTheNameAndIdAsTyped()
        {
            TreeNode node = new TreeNode("Slave 1");
            SpabusSlave slave = new SpabusSlave { Id = 12 };
            SpabusSlavePropertiesControl control = new SpabusSlavePropertiesControl();
            control.updateComponents(slave, node);
            // The text boxes sit in the control's first child and are told apart by name.
            TextBox[] boxes = control.Controls[0].Controls.OfType<TextBox>().ToArray();
            Assert.Equal("12", boxes.Single(b => b.Name == "slaveIdTextBox").Text);

            boxes.Single(b => b.Name == "slaveNameTextBox").Text = "Feeder 3";
            // Typed text is written back at once: the name becomes the node text and the id is
            // parsed into slave.Id.
            boxes.Single(b => b.Name == "slaveIdTextBox").Text = "7";

            Assert.Equal("Feeder 3", node.Text);
            Assert.Equal(7, slave.Id);
        }

        [Fact]
        public void SerialComItemStartsAtItsIndexesAndFollowsThePortName()
        {
            // The last five arguments pick list entries: 3 gives 9600 baud, 3 gives eight data
            // bits, 2 even parity, 2 two stop bits and 1 XOnXOff.
            SerialComItem item = new SerialComItem(-1, 3, 3, 2, 2, 1);
            SpabusDriverPropertiesControl settings = item.serialComPropertiesControl;
            Assert.Equal(9600, settings.baudComboBox.SelectedItem);
            Assert.Equal(8, settings.dataBitsComboBox.SelectedItem);
            Assert.Equal(Parity.Even, settings.parityComboBox.SelectedItem);
            Assert.Equal(StopBits.Two, settings.stopBitsComboBox.SelectedItem);
            Assert.Equal(Handshake.XOnXOff, settings.handshakeComboBox.SelectedItem);

            // Items.Add returns the new index, so this adds a port name and selects it in one
            // step; the item's SerialPort takes that name.
            settings.portNameComboBox.SelectedIndex = settings.portNameComboBox.Items.Add("/dev/ttyTEST");
            SerialPort port = (SerialPort)typeof(SerialComItem).GetField("serialPort", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
            Assert.Equal("/dev/ttyTEST", port.PortName);

            TreeNode node = new TreeNode("COM");
            // The SPABUS driver node is added as the first child of the given node.
            item.addSpaSlaveDriver(1, node);
            Assert.Equal("SPABUS Driver", node.Nodes[0].Text);
        }

        [Fact]
        public void BinaryDriverControlShows()
        {
            using (Form form = new Form())
            {
                BinaryDriverControl control = new BinaryDriverControl();
                form.Controls.Add(control);
                form.Show();
                // Showing the control has to create its handle without throwing.
                Assert.True(control.Visible && control.IsHandleCreated);
            }
        }
    }
}
