/*
 * Exercises UdpSearch against a ModuleDevice started on the port named in the app settings. The
 * tests cover discovery by module type, reading, writing and factory-resetting a module's config,
 * sending an image file, and the scrambling that Encrypt turns on. Most tests start their own
 * device inside a using block, so its settings begin from their starting values. The events
 * UdpSearch raises are collected into lists to check what was reported.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using GarviRen.Image;
using GarviRen.Network;
using GarviRen.Stubs;
using Xunit;

// One stand-in at a time on the test port.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarviRen.Tests
{
    internal static class TestDevice
    {
        /// <summary>
        /// Read once, when the type is first used. A missing UdpSearch.Port setting makes int.Parse
        /// throw, and every test using the device then fails.
        /// </summary>
        public static readonly int Port = int.Parse(ConfigurationManager.AppSettings["UdpSearch.Port"]);

        public static ModuleDevice Start(string folder = null)
        {
            // Without a folder, the device is given the temp folder.
            return new ModuleDevice(Port, folder ?? Path.GetTempPath());
        }
    }

    public class UdpSearchTests
    {
        static readonly byte[] M20 = { 0x00, 0x08, 0xDC, 0x20, 0x00, 0x02 };

        static async Task<List<string>> Discover(UdpSearch search, byte moduleType)
        {
            var macs = new List<string>();
            // The lock guards the list in case handlers run at the same time on different threads
            // while replies arrive.
            search.ModuleDiscovery += (s, e) => { lock (macs) macs.Add(e.MacAddress); };
            await search.RunDiscovery(moduleType);
            return macs;
        }

        [Fact]
        public async Task DiscoveryListsEveryModuleOrThoseOfOneType()
        {
            using (TestDevice.Start()) {
                var all = await Discover(new UdpSearch(), 0xF0);
                // Replies can arrive in any order, so the MACs are sorted before comparing. 0xF0
                // is expected to find every module.
                Assert.Equal(new[] { "00:08:DC:10:00:01", "00:08:DC:20:00:02", "00:08:DC:A0:00:03" }, all.OrderBy(m => m));

                Assert.Equal(new[] { "00:08:DC:20:00:02" }, await Discover(new UdpSearch(), 0x20));
            }
        }

        [Fact]
        public async Task GetConfigReadsAModuleAndGivesNothingAfterRetriesForAnUnknownMac()
        {
            using (TestDevice.Start()) {
                // With two retries, an unknown MAC is expected to take at least about 1.9 s before
                // GetConfig gives up.
                var search = new UdpSearch { PacketRetry = 2 };
                var config = await search.GetConfig(M20);
                Assert.Equal(43, config.packet_size);
                Assert.Equal(M20, config.NetCommon.MacAddress);
                Assert.Equal(57600u, config.SerialInfo.Baudrate);

                var watch = Stopwatch.StartNew();
                config = await search.GetConfig(new byte[] { 0x00, 0x08, 0xDC, 0xFF, 0xFF, 0xFF });
                // An unanswered request yields a config whose packet_size is 0 rather than an
                // exception.
                Assert.Equal(0, config.packet_size);
                Assert.True(watch.ElapsedMilliseconds >= 1900, $"{watch.ElapsedMilliseconds} ms");
            }
        }

        [Fact]
        public async Task SetConfigIsKeptUntilFactoryReset()
        {
            using (TestDevice.Start()) {
                var search = new UdpSearch();
                var resets = new List<string>();
                search.ModuleReset += (s, e) => resets.Add(e.MacAddress);

                var config = await search.GetConfig(M20);
                config.NetCommon.LocalIP = new byte[] { 10, 0, 0, 7 };
                config.SerialInfo.Baudrate = 230400;
                // SetConfig returns the module's reply, which already carries the new IP.
                Assert.Equal(new byte[] { 10, 0, 0, 7 }, (await search.SetConfig(M20, config)).NetCommon.LocalIP);

                config = await search.GetConfig(M20);
                Assert.Equal(new byte[] { 10, 0, 0, 7 }, config.NetCommon.LocalIP);
                Assert.Equal(230400u, config.SerialInfo.Baudrate);

                await search.FactoryReset(M20);
                Assert.Equal(new[] { "00:08:DC:20:00:02" }, resets);
                config = await search.GetConfig(M20);
                Assert.Equal(new byte[] { 192, 168, 0, 102 }, config.NetCommon.LocalIP);
                Assert.Equal(57600u, config.SerialInfo.Baudrate);
            }
        }

        [Fact]
        public async Task FileSendDeliversAnImageAsItsBitmapEncoding()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var png = BitmapFileTests.SaveImage(new Bitmap(40, 20));
            byte[] expected;
            // The expected bytes are the BMP encoding that BitmapFile makes of the PNG, not the
            // PNG file itself.
            using (var bmp = new BitmapFile()) {
                bmp.Open(png);
                expected = bmp.FileData;
            }

            using (TestDevice.Start(folder)) {
                var search = new UdpSearch();
                var progress = new List<FileSendEventArgs>();
                search.FileSended += (s, e) => progress.Add(e);

                // 0x02 shows up in the stored file name as "_02", after the MAC written without
                // colons.
                await search.FileSend(M20, png, 0x02);
                // More than one progress event means the file went in several pieces. Each event
                // reports the total size, and the last one reports all of it sent.
                Assert.True(progress.Count > 1);
                Assert.All(progress, e => Assert.Equal(expected.Length, e.FileSize));
                Assert.Equal(expected.Length, progress.Last().SendSize);
                Assert.Equal(expected, File.ReadAllBytes(Path.Combine(folder, "0008DC200002_02.bin")));

                var text = Path.GetTempFileName();
                File.WriteAllText(text, "not an image");
                await Assert.ThrowsAsync<InvalidDataException>(() => search.FileSend(M20, text, 0x02));
            }
        }

        [Fact]
        public async Task EncryptScramblesTheWireAndStillReadsTheConfig()
        {
            var config = new UdpSearch.CNM_Config();
            config.NetCommon.LocalIP = new byte[] { 10, 20, 30, 40 };
            byte[] plain, scrambled;
            // No device runs here. The client binds the test port itself to catch the raw
            // datagrams SetConfig sends.
            using (var wire = new UdpClient(new IPEndPoint(IPAddress.Loopback, TestDevice.Port))) {
                // A single try is enough, since nothing answers.
                var search = new UdpSearch { PacketRetry = 1 };
                var from = new IPEndPoint(IPAddress.Any, 0);
                await search.SetConfig(M20, config);
                plain = wire.Receive(ref from);
                search.Encrypt = true;
                await search.SetConfig(M20, config);
                scrambled = wire.Receive(ref from);
            }
            Assert.Equal(plain.Length, scrambled.Length);
            Assert.Contains("0A-14-1E-28", BitConverter.ToString(plain));
            Assert.DoesNotContain("0A-14-1E-28", BitConverter.ToString(scrambled));

            using (TestDevice.Start()) {
                // With Encrypt set, GetConfig is still expected to read the module's MAC from the
                // device.
                var read = await new UdpSearch { Encrypt = true }.GetConfig(M20);
                Assert.Equal(M20, read.NetCommon.MacAddress);
            }
        }
    }
}
