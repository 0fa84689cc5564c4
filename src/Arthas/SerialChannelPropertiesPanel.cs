/*
 * Stacks the port settings control above a Connect button, with an empty stretching row below.
 * Each click reads channel.IsActive to choose the action. With the port closed, it passes the
 * typed port name and the five selected settings to SerialCommChannel.Connect. With it open, it
 * calls Disconnect. The button label and the settings' Enabled state change only when the call
 * returns true.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Protocols;
using SerialTunnel;

namespace Arthas
{
    /// <summary>
    /// Properties editor for one serial channel: the port settings, and Connect, which opens the
    /// port with them.
    /// </summary>
    internal class SerialChannelPropertiesPanel : TableLayoutPanel
    {
        private SpabusDriverPropertiesControl portSettingsControl;

        private Button connectButton;

        private SerialCommChannel channel;

        public SerialChannelPropertiesPanel(SerialCommChannel channel)
        {
            this.channel = channel;

            this.ColumnCount = 1;
            this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            this.Dock = DockStyle.Fill;

            this.RowCount = 3;
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // This last row takes all the leftover height, so the two auto-sized rows stay packed
            // at the top.
            this.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            portSettingsControl = new SpabusDriverPropertiesControl();
            portSettingsControl.Dock = DockStyle.Fill;
            // The usual settings of a line: 9600 baud, 8 data bits, no parity, one stop bit.
            portSettingsControl.baudComboBox.SelectedItem = 9600;
            portSettingsControl.dataBitsComboBox.SelectedItem = 8;
            portSettingsControl.parityComboBox.SelectedItem = Parity.None;
            portSettingsControl.stopBitsComboBox.SelectedItem = StopBits.One;
            portSettingsControl.handshakeComboBox.SelectedItem = Handshake.None;

            connectButton = new Button();
            // With no anchor, the auto-sized button stays centred in its cell.
            connectButton.Anchor = AnchorStyles.None;
            connectButton.AutoSize = true;
            connectButton.Text = "Connect";
            connectButton.Click += new EventHandler(connectButton_Click);

            this.Controls.Add(portSettingsControl, 0, 0);
            this.Controls.Add(connectButton, 0, 1);
        }

        /// <summary>
        /// The settings are locked only after Connect returns true; a port that can't be opened
        /// leaves the panel as it was.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e)
        {
            // IsActive is port.IsOpen, so the label and the action stay in step with the real port
            // state.
            if (!channel.IsActive)
            {
                // Each cast unboxes SelectedItem, so every combo needs a selection of exactly that
                // type; the port name is free text.
                if (channel.Connect(portSettingsControl.portNameComboBox.Text,
                    (int)portSettingsControl.baudComboBox.SelectedItem,
                    (int)portSettingsControl.dataBitsComboBox.SelectedItem,
                    (Parity)portSettingsControl.parityComboBox.SelectedItem,
                    (StopBits)portSettingsControl.stopBitsComboBox.SelectedItem,
                    (Handshake)portSettingsControl.handshakeComboBox.SelectedItem))
                {
                    portSettingsControl.Enabled = false;
                    connectButton.Text = "Disconnect";
                }
            }
            else
            {
                // SerialCommChannel.Disconnect returns true once it has closed the port, so the
                // settings unlock and the label resets.
                if (channel.Disconnect())
                {
                    portSettingsControl.Enabled = true;
                    connectButton.Text = "Connect";
                }
            }
        }
    }
}
