using System;

namespace Protocols
{
    /// <summary>
    /// A physical line that receives and sends bytes. Data arrives on the channel's own reading
    /// thread.
    /// </summary>
    public abstract class CommChannel
    {
        /// <summary>
        /// The bytes received in one read.
        /// </summary>
        public class DataEventArgs : EventArgs
        {
            private byte[] data;

            public byte[] Data { get { return data; } }

            public DataEventArgs(byte[] data)
            {
                this.data = data;
            }
        }

        public delegate void DataReceivedEventHandler(object sender, DataEventArgs e);

        public event DataReceivedEventHandler DataReceivedEvent;

        /// <summary>
        /// Writes the bytes to the line; bytes sent while the line is closed are dropped.
        /// </summary>
        public abstract void Send(byte[] data);

        protected void OnDataReceived(byte[] buffer, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(buffer, data, count);
            DataReceivedEvent?.Invoke(this, new DataEventArgs(data));
        }
    }
}
