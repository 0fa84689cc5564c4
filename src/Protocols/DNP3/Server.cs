using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Protocols.DNP3
{
    /// <summary>
    /// A DNP3 outstation on one channel. It answers link resets and link status requests, and
    /// reads of class 0 with its binary and analog points as they stand at that moment; it keeps no
    /// event buffer, so reads of classes 1 to 3 return no objects.
    /// </summary>
    public class Server
    {
        private const int MaxUserData = 250;

        private CommChannel channel;
        private List<byte> received = new List<byte>();
        private byte transportSequence;

        public int Address { get; set; }
        public BindingList<BinaryInput> BinaryInputsList { get; } = new BindingList<BinaryInput>();
        public BindingList<AnalogInput16> AnalogInputsList { get; } = new BindingList<AnalogInput16>();

        public Server(int address, CommChannel channel)
        {
            Address = address;
            this.channel = channel;
            channel.DataReceivedEvent += channel_DataReceivedEvent;
        }

        /// <summary>
        /// Runs on the channel's reading thread. Bytes are kept until a whole frame has come; a
        /// header that is not a frame's is skipped byte by byte, and a frame with a bad block CRC is
        /// dropped whole.
        /// </summary>
        private void channel_DataReceivedEvent(object sender, CommChannel.DataEventArgs e)
        {
            lock (received)
            {
                received.AddRange(e.Data);
                while (received.Count >= 10)
                {
                    if (received[0] != 0x05 || received[1] != 0x64 || received[2] < 5 || !CrcMatches(received, 0, 8))
                    {
                        received.RemoveAt(0);
                        continue;
                    }
                    int userDataLength = received[2] - 5;
                    int frameLength = 10 + userDataLength + 2 * ((userDataLength + 15) / 16);
                    if (received.Count < frameLength)
                        break;
                    byte[] frame = received.GetRange(0, frameLength).ToArray();
                    received.RemoveRange(0, frameLength);
                    try
                    {
                        HandleFrame(frame);
                    }
                    catch (Exception)
                    {
                        // A point list changed while it was read; this request goes unanswered
                        // and the channel's reading goes on.
                    }
                }
            }
        }

        private void HandleFrame(byte[] frame)
        {
            List<byte> userData = new List<byte>();
            for (int i = 10; i < frame.Length; i += 18)
            {
                int size = Math.Min(16, frame.Length - i - 2);
                if (!CrcMatches(frame, i, size))
                    return;
                userData.AddRange(frame.Skip(i).Take(size));
            }

            byte control = frame[3];
            int destination = frame[4] | frame[5] << 8;
            int source = frame[6] | frame[7] << 8;
            // Only primary frames from a master (DIR and PRM set) to this address are answered.
            if (destination != Address || (control & 0xC0) != 0xC0)
                return;
            switch (control & 0x0F)
            {
                case 0: // RESET_LINK_STATES
                    SendFrame(0x00, source, new List<byte>());
                    break;
                case 9: // REQUEST_LINK_STATUS
                    SendFrame(0x0B, source, new List<byte>());
                    break;
                case 3: // CONFIRMED_USER_DATA
                    SendFrame(0x00, source, new List<byte>());
                    HandleSegment(source, userData);
                    break;
                case 4: // UNCONFIRMED_USER_DATA
                    HandleSegment(source, userData);
                    break;
            }
        }

        /// <summary>
        /// Takes a request in one transport segment (FIR and FIN set) and answers it.
        /// </summary>
        private void HandleSegment(int master, List<byte> segment)
        {
            if (segment.Count < 3 || (segment[0] & 0xC0) != 0xC0)
                return;
            byte sequence = (byte)(segment[1] & 0x0F);
            byte function = segment[2];
            if (function == 0) // CONFIRM
                return;

            List<byte> objects = new List<byte>();
            byte iin2 = 0;
            if (function != 1) // only READ is supported
            {
                iin2 |= 0x01;
            }
            else
            {
                int i = 3;
                while (i + 3 <= segment.Count)
                {
                    byte group = segment[i];
                    byte variation = segment[i + 1];
                    byte qualifier = segment[i + 2];
                    int rangeSize = qualifier == 0x06 ? 0 : qualifier == 0x00 ? 2 : qualifier == 0x01 ? 4 : -1;
                    if (rangeSize < 0)
                    {
                        iin2 |= 0x02;
                        break;
                    }
                    i += 3 + rangeSize;
                    if (group == 60 && variation == 1)
                        AddClass0(objects);
                    else if (group != 60 || variation < 2 || variation > 4)
                        iin2 |= 0x02;
                }
            }

            List<byte> response = new List<byte> { (byte)(0xC0 | sequence), 0x81, 0x00, iin2 };
            response.AddRange(objects);
            SendResponse(master, response);
        }

        /// <summary>
        /// All binary inputs as g1v2 and all analog inputs as g30v2, each from index 0.
        /// </summary>
        private void AddClass0(List<byte> objects)
        {
            BinaryInput[] binaryInputs = BinaryInputsList.ToArray();
            if (binaryInputs.Length > 0)
            {
                objects.AddRange(new byte[] { 1, 2, 0x00, 0, (byte)(binaryInputs.Length - 1) });
                foreach (BinaryInput bi in binaryInputs)
                    objects.Add(Flags(bi.Online, bi.Restart, bi.CommLost, bi.RemoteForced, bi.LocalForced, bi.ChatterFilter, bi.Reserved, bi.State));
            }
            AnalogInput16[] analogInputs = AnalogInputsList.ToArray();
            if (analogInputs.Length > 0)
            {
                objects.AddRange(new byte[] { 30, 2, 0x00, 0, (byte)(analogInputs.Length - 1) });
                foreach (AnalogInput16 ai in analogInputs)
                {
                    objects.Add(Flags(ai.Online, ai.Restart, ai.CommLost, ai.RemoteForced, ai.LocalForced));
                    objects.Add((byte)ai.Value);
                    objects.Add((byte)(ai.Value >> 8));
                }
            }
        }

        /// <summary>
        /// Splits the response into transport segments, each sent as an unconfirmed user data
        /// frame.
        /// </summary>
        private void SendResponse(int master, List<byte> response)
        {
            int offset = 0;
            do
            {
                int size = Math.Min(MaxUserData - 1, response.Count - offset);
                byte header = transportSequence;
                transportSequence = (byte)((transportSequence + 1) & 0x3F);
                if (offset == 0)
                    header |= 0x40;
                if (offset + size == response.Count)
                    header |= 0x80;
                List<byte> segment = new List<byte> { header };
                segment.AddRange(response.GetRange(offset, size));
                SendFrame(0x44, master, segment);
                offset += size;
            } while (offset < response.Count);
        }

        private void SendFrame(byte control, int destination, List<byte> userData)
        {
            List<byte> frame = new List<byte> { 0x05, 0x64, (byte)(5 + userData.Count), control, (byte)destination, (byte)(destination >> 8), (byte)Address, (byte)(Address >> 8) };
            AppendCrc(frame, 0);
            for (int i = 0; i < userData.Count; i += 16)
            {
                int start = frame.Count;
                frame.AddRange(userData.GetRange(i, Math.Min(16, userData.Count - i)));
                AppendCrc(frame, start);
            }
            channel.Send(frame.ToArray());
        }

        private static byte Flags(params bool[] bits)
        {
            byte flags = 0;
            for (int i = 0; i < bits.Length; i++)
            {
                if (bits[i])
                    flags |= (byte)(1 << i);
            }
            return flags;
        }

        /// <summary>
        /// Appends the CRC of the bytes from start to the end, low byte first.
        /// </summary>
        private static void AppendCrc(List<byte> frame, int start)
        {
            ushort crc = Crc(frame, start, frame.Count - start);
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
        }

        private static bool CrcMatches(IList<byte> data, int offset, int count)
        {
            ushort crc = Crc(data, offset, count);
            return data[offset + count] == (byte)crc && data[offset + count + 1] == (byte)(crc >> 8);
        }

        /// <summary>
        /// DNP3's CRC-16: polynomial 0x3D65 (reflected 0xA6BC), initial 0, the result inverted.
        /// </summary>
        private static ushort Crc(IList<byte> data, int offset, int count)
        {
            ushort crc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA6BC) : (ushort)(crc >> 1);
            }
            return (ushort)~crc;
        }
    }
}
