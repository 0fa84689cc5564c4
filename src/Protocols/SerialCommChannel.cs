using System;
using System.IO.Ports;
using System.Threading;

namespace Protocols
{
    /// <summary>
    /// A serial line. The port is read in a loop on its own thread, since Mono never raises
    /// SerialPort.DataReceived.
    /// </summary>
    public class SerialCommChannel : CommChannel
    {
        private SerialPort port = new SerialPort();

        public bool IsActive { get { return port.IsOpen; } }

        /// <summary>
        /// Opens the port with these settings; false when it can't be opened.
        /// </summary>
        public bool Connect(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits, Handshake handshake)
        {
            try
            {
                port.PortName = portName;
                port.BaudRate = baudRate;
                port.DataBits = dataBits;
                port.Parity = parity;
                port.StopBits = stopBits;
                port.Handshake = handshake;
                port.ReadTimeout = 200;
                port.Open();
            }
            catch (Exception)
            {
                return false;
            }
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        public bool Disconnect()
        {
            port.Close();
            return true;
        }

        public override void Send(byte[] data)
        {
            try
            {
                port.Write(data, 0, data.Length);
            }
            catch (Exception)
            {
                // The port is closed; the bytes are dropped.
            }
        }

        private void Run()
        {
            byte[] buffer = new byte[1024];
            while (port.IsOpen)
            {
                try
                {
                    int count = port.Read(buffer, 0, buffer.Length);
                    OnDataReceived(buffer, count);
                }
                catch (TimeoutException)
                {
                }
                catch (Exception)
                {
                    // Disconnect closed the port, or the line failed.
                    return;
                }
            }
        }
    }
}
