/*
 * Each public command runs in Task.Run on its own short-lived UDP socket, and the events it raises
 * are raised on that worker thread. Outgoing datagrams are framed by BuildPacket and sent to
 * _target. Receive drops any datagram shorter than its header declares, and Request then keeps
 * only a reply with the same command and MAC, trying PacketRetry times with a fresh REPLY_TIMEOUT
 * each. Discovery instead sends once and listens for the whole DISCOVERY_WINDOW, since many
 * modules may answer. Settings travel as the fixed 43-byte big-endian layout shared by
 * ConfigToBytes and BytesToConfig, and files go as a series of separately acknowledged chunks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

using GarviRen.Image;

namespace GarviRen.Network
{
    /// <summary>
    /// Finds network modules over UDP, reads and writes their settings, factory-resets them and
    /// sends them files.
    ///
    /// One datagram per message: [command][module type][MAC, 6][flags][payload length, 2 BE]
    /// and the payload. A search carries the type filter and a zero MAC, every other request the
    /// target MAC; a reply repeats the command with the answering module's own type and MAC.
    /// Requests go to the App.config appSettings "UdpSearch.Address" and "UdpSearch.Port", by
    /// default the limited broadcast address and MODULE_PORT.
    /// </summary>
    public class UdpSearch
    {
        #region Constants

        internal const int MODULE_PORT = 50001;

        /// <summary>
        /// Byte 0 of every packet; a reply must carry the same code for Request or RunDiscovery to
        /// take it.
        /// </summary>
        internal const byte CMD_SEARCH          = 0x01;
        internal const byte CMD_GET_CONFIG      = 0x02;
        internal const byte CMD_SET_CONFIG      = 0x03;
        internal const byte CMD_FACTORY_RESET   = 0x04;
        internal const byte CMD_FILE            = 0x05;

        internal const byte TYPE_ALL            = 0xF0;
        internal const byte FLAG_ENCRYPT        = 0x01;
        /// <summary>
        /// 1 command + 1 type + 6 MAC + 1 flags + 2 length = 11 bytes ahead of the payload; only
        /// the payload is ever scrambled.
        /// </summary>
        internal const int HEADER_SIZE          = 11;
        /// <summary>
        /// 3 + 6 + 4 + 4 + 4 + 1 + 4 + 2 + 1 + 4 + 2 + 4 + 1 + 1 + 1 + 1 = 43, in the field order
        /// of ConfigToBytes and BytesToConfig.
        /// </summary>
        internal const int CONFIG_SIZE          = 43;

        private const byte FILE_TYPE_IMAGE      = 0x02;
        /// <summary>
        /// With the 9-byte chunk header, a file payload is at most 1033 bytes, well within the
        /// 2-byte length field.
        /// </summary>
        private const int FILE_CHUNK_SIZE       = 1024;
        private const int DISCOVERY_WINDOW      = 2000;
        /// <summary>
        /// Milliseconds. A module that never answers costs PacketRetry × REPLY_TIMEOUT, 3 s with
        /// the default 3 tries.
        /// </summary>
        private const int REPLY_TIMEOUT         = 1000;

        /// <summary>
        /// Scramble XORs with this key, starting again at the first payload byte. Applying it twice
        /// restores the data, so the same routine both scrambles and unscrambles.
        /// </summary>
        private static readonly byte[] XOR_KEY  = { 0x79, 0x6E, 0x7F, 0x7A, 0x37, 0x6B, 0x3B, 0x1F };

        #endregion

        #region Structures

        /// <summary>
        /// A module's settings. packet_size is the payload length it was read from, 0 when
        /// nothing was read; it is not sent.
        /// </summary>
        public struct CNM_Config
        {
            public int packet_size;
            /// <summary>
            /// The wire sizes are fixed: 3 bytes here, 6 for the MAC and 4 for each IP address.
            /// ConfigToBytes pads null or short arrays with zeros and drops any extra bytes.
            /// </summary>
            public byte[] fw_version;
            public CNM_NetCommon NetCommon;
            public CNM_Options Options;
            public CNM_NetInfo NetInfo;
            public CNM_SerialInfo SerialInfo;
        }

        public struct CNM_NetCommon
        {
            public byte[] MacAddress;
            public byte[] LocalIP;
            public byte[] Subnet;
            public byte[] Gateway;
        }

        public struct CNM_Options
        {
            public byte Dhcp_use;
            public byte[] Dns_Server_IP;
        }

        public struct CNM_NetInfo
        {
            /// <summary>
            /// Ports go out as 2-byte big-endian numbers, e.g. 5000 as 13 88.
            /// </summary>
            public ushort LocalPort;
            public byte WorkingMode;
            public byte[] RemoteIP;
            public ushort RemotePort;
        }

        public struct CNM_SerialInfo
        {
            public uint Baudrate;
            public byte Data_Bit;
            public byte Parity;
            public byte Stop_Bits;
            public byte Flow_Control;
        }

        #endregion

        /// <summary>
        /// Every send of every command goes to this one endpoint, single-MAC requests included.
        /// With the broadcast default, the MAC in the header is what names the target.
        /// </summary>
        private readonly IPEndPoint _target;

        #region Public Properties

        /// <summary>
        /// Sets the flag bit and scrambles the payload of outgoing requests only; a reply is
        /// unscrambled by its own flag, whatever this is set to.
        /// </summary>
        public bool Encrypt { get; set; }

        /// <summary>
        /// Tries of one request, 1 to 10 as the form's retry box allows.
        /// </summary>
        public int PacketRetry { get; set; } = 3;

        /// <summary>
        /// Handlers run on the Task.Run worker thread, not on the thread that started the command.
        /// </summary>
        public event EventHandler<DiscoveryEventArgs> ModuleDiscovery;
        public event EventHandler<ResetEventArgs> ModuleReset;
        public event EventHandler<FileSendEventArgs> FileSended;

        #endregion

        #region Initialize

        public UdpSearch()
        {
            var address = ConfigurationManager.AppSettings["UdpSearch.Address"];
            var port = ConfigurationManager.AppSettings["UdpSearch.Port"];

            // Read once per instance. A missing key falls back to the default, but a value that
            // does not parse throws here from IPAddress.Parse or int.Parse.
            _target = new IPEndPoint(address == null ? IPAddress.Broadcast : IPAddress.Parse(address),
                                     port == null ? MODULE_PORT : int.Parse(port));
        }

        #endregion

        #region Commands

        /// <summary>
        /// Sends one search for moduleType (TYPE_ALL for every type) and raises ModuleDiscovery
        /// for each module that answers within DISCOVERY_WINDOW.
        /// </summary>
        public Task RunDiscovery(byte moduleType)
        {
            return Task.Run(() =>
            {
                using (var udp = OpenSocket())
                {
                    var packet = BuildPacket(CMD_SEARCH, moduleType, new byte[6], new byte[0], Encrypt);
                    // The deadline is set once, before sending, so the search lasts until the
                    // window ends or the socket fails. Datagrams with other commands are skipped
                    // but use up the same window.
                    var deadline = DateTime.Now.AddMilliseconds(DISCOVERY_WINDOW);
                    byte[] reply;

                    udp.Send(packet, packet.Length, _target);

                    while ((reply = Receive(udp, deadline)) != null)
                    {
                        if (reply[0] == CMD_SEARCH)
                        {
                            // The MAC comes from the reply header. Nothing removes duplicates, so
                            // a module that answers twice is reported twice.
                            ModuleDiscovery?.Invoke(this, new DiscoveryEventArgs(MacToString(GetMac(reply))));
                        }
                    }
                }
            });
        }

        /// <summary>
        /// The module's settings, or default(CNM_Config) when it does not answer.
        /// </summary>
        public Task<CNM_Config> GetConfig(byte[] mac)
        {
            return Task.Run(() => RequestConfig(CMD_GET_CONFIG, mac, new byte[0]));
        }

        /// <summary>
        /// Writes config to the module; returns what it stored, or default(CNM_Config) when it
        /// does not answer.
        /// </summary>
        public Task<CNM_Config> SetConfig(byte[] mac, CNM_Config config)
        {
            return Task.Run(() => RequestConfig(CMD_SET_CONFIG, mac, ConfigToBytes(config)));
        }

        /// <summary>
        /// Puts the module back to its defaults; raises ModuleReset when it answers.
        /// </summary>
        public Task FactoryReset(byte[] mac)
        {
            return Task.Run(() =>
            {
                using (var udp = OpenSocket())
                {
                    // A reply with an empty payload gives an empty array, not null, so any
                    // matching reply counts as done.
                    if (Request(udp, CMD_FACTORY_RESET, mac, new byte[0]) != null)
                    {
                        ModuleReset?.Invoke(this, new ResetEventArgs(MacToString(mac)));
                    }
                }
            });
        }

        /// <summary>
        /// Sends the file in acknowledged chunks of FILE_CHUNK_SIZE, raising FileSended after
        /// each. An image (FILE_TYPE_IMAGE) goes as its BMP encoding from BitmapFile.
        /// </summary>
        public Task FileSend(byte[] mac, string path, byte fileType)
        {
            return Task.Run(() =>
            {
                // The file is read before the socket opens, so a missing file or a non-image
                // faults the task before anything is sent.
                var data = ReadSendFile(path, fileType);
                var offset = 0;

                using (var udp = OpenSocket())
                {
                    // The do-while means an empty file still sends one chunk declaring length 0.
                    // For example, 2500 bytes go as chunks at offsets 0, 1024 and 2048 of 1024,
                    // 1024 and 452 bytes, and FileSended reports 1024, 2048, 2500.
                    do
                    {
                        var size = Math.Min(FILE_CHUNK_SIZE, data.Length - offset);
                        // Chunk payload: [file type][total length, 4 BE][offset, 4 BE][data].
                        var payload = new List<byte> { fileType };

                        PutNumber(payload, (uint)data.Length, 4);
                        PutNumber(payload, (uint)offset, 4);
                        payload.AddRange(new ArraySegment<byte>(data, offset, size));

                        // Each chunk gets its own PacketRetry tries; only the arrival of a
                        // matching reply is checked, not what its payload says.
                        if (Request(udp, CMD_FILE, mac, payload.ToArray()) == null)
                        {
                            throw new TimeoutException($"Module {MacToString(mac)} did not answer at byte {offset} of {data.Length}.");
                        }

                        offset += size;
                        FileSended?.Invoke(this, new FileSendEventArgs(data.Length, offset));
                    }
                    while (offset < data.Length);
                }
            });
        }

        private static byte[] ReadSendFile(string path, byte fileType)
        {
            if (fileType != FILE_TYPE_IMAGE)
            {
                return File.ReadAllBytes(path);
            }

            using (var bitmap = new BitmapFile())
            {
                if (!bitmap.Open(path))
                {
                    throw new InvalidDataException($"{Path.GetFileName(path)} is not an image.");
                }

                return bitmap.FileData;
            }
        }

        #endregion

        #region Socket

        private static UdpClient OpenSocket()
        {
            // Port 0 lets the system pick a free local port, and EnableBroadcast is required to
            // send to a broadcast address. With a new socket per command, late replies to an
            // earlier command go to a closed port rather than into this one.
            return new UdpClient(0) { EnableBroadcast = true };
        }

        private CNM_Config RequestConfig(byte command, byte[] mac, byte[] payload)
        {
            using (var udp = OpenSocket())
            {
                var reply = Request(udp, command, mac, payload);

                // Payloads shorter than CONFIG_SIZE, empty ones included, give the default instead
                // of letting BytesToConfig read past the end; longer ones are read and the extra
                // bytes are ignored.
                return (reply != null && reply.Length >= CONFIG_SIZE) ? BytesToConfig(reply) : default(CNM_Config);
            }
        }

        /// <summary>
        /// Sends a request up to PacketRetry times; returns the payload of the first reply to the
        /// same command from that MAC, or null.
        /// </summary>
        private byte[] Request(UdpClient udp, byte command, byte[] mac, byte[] payload)
        {
            // The packet is built once, so every try resends the same bytes; requests carry module
            // type 0 and the target MAC.
            var packet = BuildPacket(command, 0, mac, payload, Encrypt);

            for (var tries = 0; tries < PacketRetry; tries++)
            {
                var deadline = DateTime.Now.AddMilliseconds(REPLY_TIMEOUT);
                byte[] reply;

                udp.Send(packet, packet.Length, _target);

                while ((reply = Receive(udp, deadline)) != null)
                {
                    // Replies to another command or from another MAC are dropped, and listening
                    // goes on within the same window.
                    if (reply[0] == command && GetMac(reply).SequenceEqual(mac))
                    {
                        return GetPayload(reply);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The next whole packet received before deadline, or null.
        /// </summary>
        private static byte[] Receive(UdpClient udp, DateTime deadline)
        {
            while (true)
            {
                var remain = (int)(deadline - DateTime.Now).TotalMilliseconds;

                // This is checked before setting ReceiveTimeout because a timeout of 0 would mean
                // waiting forever.
                if (remain <= 0)
                {
                    return null;
                }

                udp.Client.ReceiveTimeout = remain;

                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var packet = udp.Receive(ref from);

                    if (GetPayload(packet) != null)
                    {
                        return packet;
                    }
                }
                catch (SocketException)
                {
                    // A receive timeout surfaces as a SocketException; it and any other socket
                    // error end the wait the same way the deadline does.
                    return null;
                }
            }
        }

        #endregion

        #region Packet

        internal static byte[] BuildPacket(byte command, byte moduleType, byte[] mac, byte[] payload, bool encrypt)
        {
            var packet = new byte[HEADER_SIZE + payload.Length];

            packet[0] = command;
            packet[1] = moduleType;
            Buffer.BlockCopy(mac, 0, packet, 2, 6);
            packet[8] = encrypt ? FLAG_ENCRYPT : (byte)0;
            // The length is big-endian in bytes 9 and 10: a 1033-byte payload gives 04 09.
            packet[9] = (byte)(payload.Length >> 8);
            packet[10] = (byte)payload.Length;
            Buffer.BlockCopy(payload, 0, packet, HEADER_SIZE, payload.Length);

            if (encrypt)
            {
                Scramble(packet, HEADER_SIZE, payload.Length);
            }

            return packet;
        }

        /// <summary>
        /// The packet's payload, unscrambled when its flag says so; null when the packet is
        /// shorter than its header says.
        /// </summary>
        internal static byte[] GetPayload(byte[] packet)
        {
            // The first test keeps TakeNumber from reading bytes 9 and 10 of a too-short packet.
            // For example, a 14-byte packet declaring 3 gives 3 bytes, one declaring 5 gives null,
            // and bytes past the declared length are ignored.
            if (packet.Length < HEADER_SIZE || packet.Length < HEADER_SIZE + TakeNumber(packet, 9, 2))
            {
                return null;
            }

            var payload = new byte[TakeNumber(packet, 9, 2)];

            Buffer.BlockCopy(packet, HEADER_SIZE, payload, 0, payload.Length);

            if ((packet[8] & FLAG_ENCRYPT) != 0)
            {
                Scramble(payload, 0, payload.Length);
            }

            return payload;
        }

        /// <summary>
        /// These are bytes 2 to 7; packets from Receive are at least HEADER_SIZE long, so these
        /// bytes are present.
        /// </summary>
        internal static byte[] GetMac(byte[] packet)
        {
            var mac = new byte[6];

            Buffer.BlockCopy(packet, 2, mac, 0, 6);
            return mac;
        }

        /// <summary>
        /// "00:08:DC:01:02:03", the form that DiscoverForm parses back.
        /// </summary>
        internal static string MacToString(byte[] mac)
        {
            // BitConverter.ToString gives upper-case hex pairs joined by '-', e.g.
            // "00-08-DC-01-02-03".
            return BitConverter.ToString(mac).Replace('-', ':');
        }

        private static void Scramble(byte[] data, int offset, int length)
        {
            for (var i = 0; i < length; i++)
            {
                // The key index counts from the start of the range, not the array, so BuildPacket
                // (offset HEADER_SIZE) and GetPayload (offset 0) line up on the same key bytes.
                data[offset + i] ^= XOR_KEY[i % XOR_KEY.Length];
            }
        }

        internal static void PutNumber(List<byte> data, uint value, int size)
        {
            // Writes the most significant byte first, size bytes in all, and drops higher bits:
            // 5000 with size 2 adds 13 88.
            for (var shift = (size - 1) * 8; shift >= 0; shift -= 8)
            {
                data.Add((byte)(value >> shift));
            }
        }

        internal static uint TakeNumber(byte[] data, int offset, int size)
        {
            uint value = 0;

            for (var i = 0; i < size; i++)
            {
                // The inverse of PutNumber: 13 88 gives 5000.
                value = (value << 8) | data[offset + i];
            }

            return value;
        }

        /// <summary>
        /// Copies length bytes of src; zeros where src is null or shorter.
        /// </summary>
        private static void PutBytes(List<byte> data, byte[] src, int length)
        {
            for (var i = 0; i < length; i++)
            {
                data.Add(src != null && i < src.Length ? src[i] : (byte)0);
            }
        }

        private static byte[] TakeBytes(byte[] data, ref int offset, int length)
        {
            var bytes = new byte[length];

            Buffer.BlockCopy(data, offset, bytes, 0, length);
            offset += length;
            return bytes;
        }

        internal static byte[] ConfigToBytes(CNM_Config config)
        {
            // Must stay in step with BytesToConfig field for field; the result is always
            // CONFIG_SIZE bytes, and packet_size is not written.
            var data = new List<byte>(CONFIG_SIZE);

            PutBytes(data, config.fw_version, 3);
            PutBytes(data, config.NetCommon.MacAddress, 6);
            PutBytes(data, config.NetCommon.LocalIP, 4);
            PutBytes(data, config.NetCommon.Subnet, 4);
            PutBytes(data, config.NetCommon.Gateway, 4);
            data.Add(config.Options.Dhcp_use);
            PutBytes(data, config.Options.Dns_Server_IP, 4);
            PutNumber(data, config.NetInfo.LocalPort, 2);
            data.Add(config.NetInfo.WorkingMode);
            PutBytes(data, config.NetInfo.RemoteIP, 4);
            PutNumber(data, config.NetInfo.RemotePort, 2);
            PutNumber(data, config.SerialInfo.Baudrate, 4);
            data.Add(config.SerialInfo.Data_Bit);
            data.Add(config.SerialInfo.Parity);
            data.Add(config.SerialInfo.Stop_Bits);
            data.Add(config.SerialInfo.Flow_Control);

            return data.ToArray();
        }

        internal static CNM_Config BytesToConfig(byte[] data)
        {
            var config = new CNM_Config();
            var offset = 0;

            config.packet_size                  = data.Length;
            config.fw_version                   = TakeBytes(data, ref offset, 3);
            config.NetCommon.MacAddress         = TakeBytes(data, ref offset, 6);
            config.NetCommon.LocalIP            = TakeBytes(data, ref offset, 4);
            config.NetCommon.Subnet             = TakeBytes(data, ref offset, 4);
            config.NetCommon.Gateway            = TakeBytes(data, ref offset, 4);
            config.Options.Dhcp_use             = data[offset++];
            config.Options.Dns_Server_IP        = TakeBytes(data, ref offset, 4);
            config.NetInfo.LocalPort            = (ushort)TakeNumber(TakeBytes(data, ref offset, 2), 0, 2);
            config.NetInfo.WorkingMode          = data[offset++];
            config.NetInfo.RemoteIP             = TakeBytes(data, ref offset, 4);
            config.NetInfo.RemotePort           = (ushort)TakeNumber(TakeBytes(data, ref offset, 2), 0, 2);
            config.SerialInfo.Baudrate          = TakeNumber(TakeBytes(data, ref offset, 4), 0, 4);
            config.SerialInfo.Data_Bit          = data[offset++];
            config.SerialInfo.Parity            = data[offset++];
            config.SerialInfo.Stop_Bits         = data[offset++];
            config.SerialInfo.Flow_Control      = data[offset++];

            return config;
        }

        #endregion
    }
}
