// Stand-in for the network modules (devices) that UdpSearch talks to. Not the modules' firmware:
// it answers UdpSearch's protocol on 127.0.0.1 for three simulated modules, so that the program
// and the tests run without hardware.
//
//   mono ModuleDevice.exe [port] [folder]
//
// port: where it listens (default: the modules' port); folder: where received files are written
// (default: the temp folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using GarviRen.Network;

namespace GarviRen.Stubs
{
    public class ModuleDevice : IDisposable
    {
        private class Module
        {
            public byte Type;
            public UdpSearch.CNM_Config Defaults;
            public UdpSearch.CNM_Config Config;
            public byte[] File;
        }

        private readonly List<Module> _modules = new List<Module>();
        private readonly UdpClient _udp;
        private readonly Thread _thread;
        private readonly string _folder;
        private volatile bool _closed;

        #region Initialize & Release

        public ModuleDevice(int port, string folder)
        {
            _folder = folder;

            _modules.Add(NewModule(0x10, new byte[] { 0x00, 0x08, 0xDC, 0x10, 0x00, 0x01 }, 101, 9600));
            _modules.Add(NewModule(0x20, new byte[] { 0x00, 0x08, 0xDC, 0x20, 0x00, 0x02 }, 102, 57600));
            _modules.Add(NewModule(0xA0, new byte[] { 0x00, 0x08, 0xDC, 0xA0, 0x00, 0x03 }, 103, 115200));

            _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        private static Module NewModule(byte type, byte[] mac, byte host, uint baudrate)
        {
            var config = new UdpSearch.CNM_Config();

            config.fw_version               = new byte[] { 1, 2, 3 };
            config.NetCommon.MacAddress     = mac;
            config.NetCommon.LocalIP        = new byte[] { 192, 168, 0, host };
            config.NetCommon.Subnet         = new byte[] { 255, 255, 255, 0 };
            config.NetCommon.Gateway        = new byte[] { 192, 168, 0, 1 };
            config.Options.Dns_Server_IP    = new byte[] { 192, 168, 0, 1 };
            config.NetInfo.LocalPort        = 5000;
            config.NetInfo.RemoteIP         = new byte[] { 192, 168, 0, 100 };
            config.NetInfo.RemotePort       = 5000;
            config.SerialInfo.Baudrate      = baudrate;
            config.SerialInfo.Data_Bit      = 8;
            config.SerialInfo.Stop_Bits     = 1;

            return new Module { Type = type, Defaults = config, Config = config };
        }

        public void Dispose()
        {
            _closed = true;
            _udp.Close();
            _thread.Join();
        }

        #endregion

        #region Serve

        private void Serve()
        {
            while (!_closed)
            {
                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var packet = _udp.Receive(ref from);

                    foreach (var module in _modules)
                    {
                        var reply = Answer(module, packet);

                        if (reply != null)
                        {
                            _udp.Send(reply, reply.Length, from);
                        }
                    }
                }
                catch (Exception ex) when (!_closed)
                {
                    Console.WriteLine($"ModuleDevice: {ex.Message}");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// This module's reply to the packet, or null when the packet is not for it.
        /// </summary>
        private byte[] Answer(Module module, byte[] packet)
        {
            var payload = UdpSearch.GetPayload(packet);
            var mac = module.Config.NetCommon.MacAddress;

            if (payload == null)
            {
                return null;
            }

            var command = packet[0];

            if (command == UdpSearch.CMD_SEARCH)
            {
                if (packet[1] != UdpSearch.TYPE_ALL && packet[1] != module.Type)
                {
                    return null;
                }
            }
            else if (!UdpSearch.GetMac(packet).SequenceEqual(mac))
            {
                return null;
            }

            byte[] answer;

            switch (command)
            {
                case UdpSearch.CMD_SEARCH:
                    answer = new byte[0];
                    break;
                case UdpSearch.CMD_GET_CONFIG:
                    answer = UdpSearch.ConfigToBytes(module.Config);
                    break;
                case UdpSearch.CMD_SET_CONFIG:
                    var config = UdpSearch.BytesToConfig(payload);

                    config.fw_version = module.Config.fw_version;
                    config.NetCommon.MacAddress = mac;
                    module.Config = config;
                    answer = UdpSearch.ConfigToBytes(config);
                    break;
                case UdpSearch.CMD_FACTORY_RESET:
                    module.Config = module.Defaults;
                    answer = new byte[0];
                    break;
                case UdpSearch.CMD_FILE:
                    answer = ReceiveChunk(module, payload);
                    break;
                default:
                    return null;
            }

            return UdpSearch.BuildPacket(command, module.Type, mac, answer, (packet[8] & UdpSearch.FLAG_ENCRYPT) != 0);
        }

        /// <summary>
        /// Chunk payload: [file type][total length, 4][offset, 4][data]. Answers
        /// [bytes received so far, 4]; the last chunk writes the file to the folder.
        /// </summary>
        private byte[] ReceiveChunk(Module module, byte[] payload)
        {
            var fileType = payload[0];
            var total = (int)UdpSearch.TakeNumber(payload, 1, 4);
            var offset = (int)UdpSearch.TakeNumber(payload, 5, 4);
            var size = payload.Length - 9;
            var answer = new List<byte>();

            if (offset == 0)
            {
                module.File = new byte[total];
            }

            Buffer.BlockCopy(payload, 9, module.File, offset, size);

            if (offset + size == total)
            {
                var mac = UdpSearch.MacToString(module.Config.NetCommon.MacAddress);
                var path = Path.Combine(_folder, $"{mac.Replace(":", "")}_{fileType:X2}.bin");

                System.IO.File.WriteAllBytes(path, module.File);
                Console.WriteLine($"{mac} file type 0x{fileType:X2}: {total} bytes -> {path}");
            }

            UdpSearch.PutNumber(answer, (uint)(offset + size), 4);
            return answer.ToArray();
        }

        #endregion

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : UdpSearch.MODULE_PORT;
            var folder = args.Length > 1 ? args[1] : Path.GetTempPath();

            new ModuleDevice(port, folder);
            Console.WriteLine($"ModuleDevice: 3 modules answering on 127.0.0.1:{port}, files to {folder}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
