/*
 * Builds DNP3 link frames byte by byte with the standard's reflected CRC, and checks the raw bytes
 * a Server at address 1 sends back over a loopback TCP connection. xUnit makes a new instance for
 * each test, so each test gets its own listening channel on a free port, a fresh Server on it and
 * a connected master client. Dispose closes both. Frame lays out the header and the CRC-protected
 * blocks; Request wraps transport and application headers around a function and its object
 * headers. Exchange writes a request, then blocks until an answer of the expected length has been
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Protocols;
using Protocols.DNP3;
using Xunit;

namespace Arthas.Tests
{
    /// <summary>
    /// A DNP3 server on a real TCP/IP channel in server mode, and the test as its master (address
    /// 1024) on 127.0.0.1.
    /// </summary>
    public class Dnp3Tests : IDisposable
    {
        private TCPIPCommChannel channel = new TCPIPCommChannel();
        private Server server;
        private TcpClient master = new TcpClient();

        public Dnp3Tests()
        {
            channel.Type = TCPIPCommChannel.TcpIpCommChannelTypes.Server;
            channel.ListeningPort = FormHelpers.FreePort();
            Assert.True(channel.Connect());
            server = new Server(1, channel);
            master.Connect(IPAddress.Loopback, channel.ListeningPort);
            // A five-second read timeout makes a missing answer end in an IOException instead of a
            // hung test.
            master.GetStream().ReadTimeout = 5000;
        }

        public void Dispose()
        {
            master.Close();
            channel.Disconnect();
        }

        /// <summary>
        /// A link frame with its CRCs: the header, then the user data in blocks of 16.
        /// </summary>
        public static byte[] Frame(byte control, int destination, int source, params byte[] userData)
        {
            // The frame starts with bytes 05 64, then a length that counts control, both addresses
            // and user data but no CRCs, then destination and source, low byte first.
            List<byte> frame = new List<byte> { 0x05, 0x64, (byte)(5 + userData.Length), control, (byte)destination, (byte)(destination >> 8), (byte)source, (byte)(source >> 8) };
            AppendCrc(frame, 0);
            // Each 16 bytes of user data, and any shorter tail, get their own CRC; for example,
            // 250 bytes give 15 full blocks and one of 10, 16 CRCs in all.
            for (int i = 0; i < userData.Length; i += 16)
            {
                int start = frame.Count;
                frame.AddRange(userData.Skip(i).Take(16));
                AppendCrc(frame, start);
            }
            return frame.ToArray();
        }

        private static void AppendCrc(List<byte> frame, int start)
        {
            ushort crc = 0;
            // The CRC is computed bit by bit over frame[start..end] with the reflected polynomial
            // 0xA6BC, complemented, and appended low byte first.
            for (int i = start; i < frame.Count; i++)
            {
                crc ^= frame[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA6BC) : (ushort)(crc >> 1);
            }
            crc = (ushort)~crc;
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
        }

        /// <summary>
        /// A READ or other request from the master, in one unconfirmed frame and one segment.
        /// </summary>
        private static byte[] Request(byte sequence, byte function, params byte[] objects)
        {
            // 0xC4 is unconfirmed user data from 1024 to 1. Transport 0xC0 marks a single segment
            // with sequence 0, and 0xC0 | sequence sets first and final on the application
            // control.
            return Frame(0xC4, 1, 1024, new byte[] { 0xC0, (byte)(0xC0 | sequence), function }.Concat(objects).ToArray());
        }

        public static byte[] Exchange(Stream stream, byte[] request, int answerLength)
        {
            stream.Write(request, 0, request.Length);
            byte[] answer = new byte[answerLength];
            // Read may return fewer bytes than asked for, so it loops until exactly answerLength
            // bytes are in.
            for (int read = 0; read < answerLength; )
                read += stream.Read(answer, read, answerLength - read);
            return answer;
        }

        private byte[] Exchange(byte[] request, int answerLength)
        {
            return Exchange(master.GetStream(), request, answerLength);
        }

        [Fact]
        public void AnswersLinkResetLinkStatusAndConfirmedData()
        {
            // The check value of DNP3.md: a RESET_LINK_STATES from 1024 to 1, CRC E9 21.
            byte[] reset = { 0x05, 0x64, 0x05, 0xC0, 0x01, 0x00, 0x00, 0x04, 0xE9, 0x21 };
            // A link reset gets an ACK (0x00) and a link status request gets a status reply
            // (0x0B), each 10 bytes from 1 to 1024.
            Assert.Equal(Frame(0x00, 1024, 1), Exchange(reset, 10));
            Assert.Equal(Frame(0x0B, 1024, 1), Exchange(Frame(0xC9, 1, 1024), 10));

            // Confirmed user data (0xF3) first gets a link ACK, then a 17-byte response: function
            // 0x81, sequence 2 echoed, IIN zero, and no objects.
            byte[] confirmedRead = Frame(0xF3, 1, 1024, 0xC0, 0xC2, 0x01, 0x3C, 0x02, 0x06);
            byte[] answer = Exchange(confirmedRead, 10 + 17);
            Assert.Equal(Frame(0x00, 1024, 1), answer.Take(10));
            Assert.Equal(Frame(0x44, 1024, 1, 0xC0, 0xC2, 0x81, 0x00, 0x00), answer.Skip(10));
        }

        [Fact]
        public void IntegrityPollReturnsThePointsAsTheyStand()
        {
            server.BinaryInputsList.Add(new BinaryInput { State = true, Online = true });
            server.BinaryInputsList.Add(new BinaryInput { ChatterFilter = true, EventClass = EventClasses.EventClass2 });
            server.AnalogInputsList.Add(new AnalogInput16(0) { Value = -2, Online = true });
            // The poll reads classes 1, 2, 3 and 0 in one request, and the answer holds only
            // static objects.
            byte[] poll = Request(3, 0x01, 0x3C, 0x02, 0x06, 0x3C, 0x03, 0x06, 0x3C, 0x04, 0x06, 0x3C, 0x01, 0x06);

            // The answer holds group 1 var 2 for indexes 0..1 with flags 0x81 (online, state on)
            // and 0x20 (chatter filter), then group 30 var 2 index 0 with flag 0x01 and -2 as FE
            // FF. Its 20 user bytes make 10 + 16 + 2 + 4 + 2 = 34.
            Assert.Equal(Frame(0x44, 1024, 1, 0xC0, 0xC3, 0x81, 0x00, 0x00,
                0x01, 0x02, 0x00, 0x00, 0x01, 0x81, 0x20,
                0x1E, 0x02, 0x00, 0x00, 0x00, 0x01, 0xFE, 0xFF), Exchange(poll, 10 + 20 + 4));

            server.BinaryInputsList[0].State = false;
            server.AnalogInputsList[0].Value = 0x1234;
            // The same request is sent again: the transport sequence moves on to 1 (0xC1) while
            // the application sequence stays 3, as the request repeats it. The state bit leaves
            // 0x81, and the value reads 34 12.
            Assert.Equal(Frame(0x44, 1024, 1, 0xC1, 0xC3, 0x81, 0x00, 0x00,
                0x01, 0x02, 0x00, 0x00, 0x01, 0x01, 0x20,
                0x1E, 0x02, 0x00, 0x00, 0x00, 0x01, 0x34, 0x12), Exchange(poll, 10 + 20 + 4));
        }

        [Fact]
        public void ResponseLongerThanOneFrameIsSplitIntoSegments()
        {
            for (int i = 0; i < 250; i++)
                server.BinaryInputsList.Add(new BinaryInput { Online = true });

            // 250 points make 259 application bytes. The first frame carries a transport byte plus
            // 249 of them, 250 user bytes in 16 CRC blocks, 292 bytes in all; the second carries 1
            // + 10 = 11 user bytes, giving 10 + 11 + 2.
            byte[] answer = Exchange(Request(0, 0x01, 0x3C, 0x01, 0x06), 292 + 10 + 11 + 2);

            byte[] application = new byte[] { 0xC0, 0x81, 0x00, 0x00, 0x01, 0x02, 0x00, 0x00, 249 }.Concat(Enumerable.Repeat((byte)0x01, 250)).ToArray();
            // The first segment's transport byte is 0x40 (first, sequence 0) and the second's is
            // 0x81 (final, sequence 1). The object header covers indexes 0 to 249.
            Assert.Equal(Frame(0x44, 1024, 1, new byte[] { 0x40 }.Concat(application.Take(249)).ToArray()), answer.Take(292));
            Assert.Equal(Frame(0x44, 1024, 1, new byte[] { 0x81 }.Concat(application.Skip(249)).ToArray()), answer.Skip(292));
        }

        [Fact]
        public void BadCrcOtherAddressAndConfirmGetNoAnswer()
        {
            byte[] badCrc = Frame(0xC9, 1, 1024);
            // Byte 9 is the high byte of the header CRC; the next frame breaks the CRC of its last
            // data block.
            badCrc[9] ^= 0xFF;
            byte[] badBlockCrc = Request(1, 0x01, 0x3C, 0x01, 0x06);
            badBlockCrc[badBlockCrc.Length - 1] ^= 0xFF;
            // Function 0x00 is a confirm, which gets no response; otherAddress is sent to station
            // 2.
            byte[] confirm = Request(2, 0x00);
            byte[] otherAddress = Frame(0xC9, 2, 1024);

            // Only the last request, a link status, is answered.
            byte[] requests = badCrc.Concat(badBlockCrc).Concat(confirm).Concat(otherAddress).Concat(Frame(0xC9, 1, 1024)).ToArray();
            Assert.Equal(Frame(0x0B, 1024, 1), Exchange(requests, 10));
            // With a short timeout, finding nothing more to read shows that none of the other
            // frames was answered late.
            master.GetStream().ReadTimeout = 300;
            Assert.Throws<IOException>(() => master.GetStream().ReadByte());
        }

        [Fact]
        public void UnknownObjectsAndFunctionsSetTheirIinBits()
        {
            // Class 0 with no points adds no object; g50v1 is an object the server does not know.
            Assert.Equal(Frame(0x44, 1024, 1, 0xC0, 0xC4, 0x81, 0x00, 0x02),
                Exchange(Request(4, 0x01, 0x3C, 0x01, 0x06, 0x32, 0x01, 0x06), 17));
            // WRITE is not supported.
            Assert.Equal(Frame(0x44, 1024, 1, 0xC1, 0xC5, 0x81, 0x00, 0x01),
                Exchange(Request(5, 0x02, 0x50, 0x01, 0x00, 0x07, 0x07, 0x00), 17));
        }
    }
}
