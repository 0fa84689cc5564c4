/*
 * Pairs a serial port with its properties control and adds driver nodes under a tree node. The
 * combo box indices passed in set the control's first selections, and later port-name selections
 * are copied into the port.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SerialTunnel
{
    class SerialComItem
    {
        private SerialPort serialPort;

        public SpabusDriverPropertiesControl serialComPropertiesControl;

        private SpabusSlaveDriver spaSlaveDriver;

        public SerialComItem(int comIndex, int baudIndex, int dataBitsIndex, int parityIndex, int stopBitsIndex, int handshakingIndex)
        {
            serialComPropertiesControl = new SpabusDriverPropertiesControl();

            // Each index must be valid for that combo box's items. They are set before the handler
            // is attached, so the first port choice is not copied to serialPort, whose name stays
            // at its default until the user changes the selection.
            serialComPropertiesControl.portNameComboBox.SelectedIndex = comIndex;
            serialComPropertiesControl.baudComboBox.SelectedIndex = baudIndex;
            serialComPropertiesControl.dataBitsComboBox.SelectedIndex = dataBitsIndex;
            serialComPropertiesControl.parityComboBox.SelectedIndex = parityIndex;
            serialComPropertiesControl.stopBitsComboBox.SelectedIndex = stopBitsIndex;
            serialComPropertiesControl.handshakeComboBox.SelectedIndex = handshakingIndex;

            serialPort = new SerialPort();

            serialComPropertiesControl.portNameComboBox.SelectedIndexChanged += comComboBox_SelectedIndexChanged;
        }

        void comComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            serialPort.PortName = serialComPropertiesControl.portNameComboBox.SelectedItem.ToString();
        }

        public void addSpaSlaveDriver(int spaAddr, TreeNode treeNodeRef)
        {
            // Adds a child node labelled for the SPABUS driver, using image index 2 for both its
            // normal and selected states.
            TreeNode spaNode = new TreeNode("SPABUS Driver");
            spaNode.ImageIndex = 2;
            spaNode.SelectedImageIndex = 2;
            treeNodeRef.Nodes.Add(spaNode);
        }

        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

        }
    }
}
