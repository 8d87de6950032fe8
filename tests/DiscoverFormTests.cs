/*
 * Drives the discovery form through its controls against the ModuleDevice that each test starts on
 * the test port. Every control access goes through Ui, which runs it on the single UI thread the
 * fixture starts. The end of the form's asynchronous work is detected by polling with WaitFor
 * until a button is enabled again or a message box opens. Some tests first change a module's
 * stored settings directly through UdpSearch, then check what the form shows or writes back.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarviRen.Forms.Network;
using GarviRen.Network;
using GarviRen.Stubs;
using Xunit;

namespace GarviRen.Tests
{
    /// <summary>
    /// The program as Program.Main starts it, on one UI thread for all the form tests: Mono's
    /// WinForms posts every await continuation to the first UI thread it saw.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        readonly Thread _ui;
        public readonly DiscoverForm Form;

        public ProgramFixture()
        {
            // Runs the assembly's entry point so the form starts as in a normal launch. The
            // apartment is set to STA before Start because WinForms needs a single-threaded
            // apartment.
            _ui = new Thread(() => typeof(DiscoverForm).Assembly.EntryPoint.Invoke(null, null));
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
            // Invoke on the form is only usable once its handle exists.
            DiscoverFormTests.WaitFor(() => Application.OpenForms.OfType<DiscoverForm>().Any(f => f.IsHandleCreated));
            Form = Application.OpenForms.OfType<DiscoverForm>().First();
        }

        public void Dispose()
        {
            // Close has to run on the UI thread. Join then waits for the entry point to return.
            Form.Invoke(new Action(Form.Close));
            _ui.Join();
        }
    }

    /// <summary>
    /// The form against a fresh stand-in for each test.
    /// </summary>
    public class DiscoverFormTests : IClassFixture<ProgramFixture>, IDisposable
    {
        const string M20 = "00:08:DC:20:00:02";
        /// <summary>
        /// Parses each hex pair, giving the bytes 00 08 DC 20 00 02 that the UdpSearch calls take.
        /// </summary>
        static readonly byte[] M20Mac = M20.Split(':').Select(x => Convert.ToByte(x, 16)).ToArray();

        /// <summary>
        /// xUnit builds a new instance of this class for each test, so each test gets a freshly
        /// started device, and Dispose stops it.
        /// </summary>
        readonly ModuleDevice _device = TestDevice.Start();
        readonly DiscoverForm _form;

        public DiscoverFormTests(ProgramFixture program)
        {
            _form = program.Form;
        }

        public void Dispose()
        {
            _device.Dispose();
        }

        T Ui<T>(Func<T> func)
        {
            // Invoke blocks until func has run on the UI thread and returns its result as object,
            // hence the cast.
            return (T)_form.Invoke(func);
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested controls too. Single throws if the name matches no control or
            // several.
            return (T)_form.Controls.Find(name, true).Single();
        }

        internal static void WaitFor(Func<bool> condition)
        {
            // Polls every 100 ms for at most 15 seconds, about 150 checks, before failing the
            // test.
            for (var waited = 0; waited < 15000; waited += 100) {
                if (condition()) {
                    return;
                }
                Thread.Sleep(100);
            }
            Assert.Fail("timed out");
        }

        string[] Search(int searchIndex)
        {
            // The lambda returns true only because Ui needs a result type.
            Ui(() => {
                Find<ComboBox>("cmbSearchMod").SelectedIndex = searchIndex;
                Find<Button>("btnSearch").PerformClick();
                return true;
            });
            // The search button is expected to be disabled while a search runs, so its being
            // enabled again marks the end of the search.
            WaitFor(() => Ui(() => Find<Button>("btnSearch").Enabled));
            return Ui(() => Find<ListView>("lstModule").Items.Cast<ListViewItem>().Select(x => x.Text).ToArray());
        }

        /// <summary>
        /// The caption of the message box the form shows, once it is closed.
        /// </summary>
        string CloseMessageBox()
        {
            // The message box counts as a second open form, so waiting for it shows the error path
            // was reached.
            WaitFor(() => Ui(() => Application.OpenForms.Count > 1));
            return Ui(() => {
                var box = Application.OpenForms.Cast<Form>().First(f => f != _form);
                box.Close();
                return box.Text;
            });
        }

        void Select(string mac)
        {
            Search(0);
            Ui(() => Find<ListView>("lstModule").Items.Cast<ListViewItem>().First(x => x.Text == mac).Selected = true);
            // Apply is expected to become enabled once the selected module's settings are loaded
            // into the form.
            WaitFor(() => Ui(() => Find<Button>("btnApply").Enabled));
        }

        [Fact]
        public void SearchListsTheModulesOfTheChosenType()
        {
            Assert.Equal(new[] { "00:08:DC:10:00:01", M20, "00:08:DC:A0:00:03" }, Search(0));
            // Index 0 of the search mode list finds all three modules, and index 3 narrows the
            // list to M20.
            Assert.Equal(new[] { M20 }, Search(3));
        }

        [Fact]
        public void SelectingAModuleShowsItsSettings()
        {
            Select(M20);
            Assert.Equal("v1.2.3", Ui(() => Find<TextBox>("txbFwVersion").Text));
            Assert.Equal(M20, Ui(() => Find<MaskedTextBox>("txbMacAddress").Text));
            Assert.Equal("192.168.0.102", Ui(() => Find<Control>("txbIpAddress").Text));
            Assert.Equal("255.255.255.0", Ui(() => Find<Control>("txbSubnet").Text));
            Assert.Equal("5000", Ui(() => Find<NumericUpDown>("txbNetPort").Text));
            Assert.Equal("57600", Ui(() => Find<ComboBox>("cmbBaudrate").SelectedItem));
        }

        [Fact]
        public async Task ApplyWritesTheChangedSettingsToTheModule()
        {
            var config = await new UdpSearch().GetConfig(M20Mac);
            config.NetInfo.WorkingMode = 0x01;
            config.NetInfo.RemoteIP = new byte[] { 10, 0, 0, 9 };
            config.NetInfo.RemotePort = 6000;
            await new UdpSearch().SetConfig(M20Mac, config);

            Select(M20);
            Ui(() => {
                Find<Control>("txbIpAddress").Text = "10.1.2.3";
                Find<ComboBox>("cmbBaudrate").SelectedItem = "115200";
                Find<Button>("btnApply").PerformClick();
                return true;
            });

            config = await new UdpSearch().GetConfig(M20Mac);
            // The click does not wait for the apply to finish. The config is therefore reread
            // every 100 ms, for up to 5 s, until the new baud rate appears.
            for (var waited = 0; config.SerialInfo.Baudrate != 115200 && waited < 5000; waited += 100) {
                await Task.Delay(100);
                config = await new UdpSearch().GetConfig(M20Mac);
            }
            Assert.Equal(115200u, config.SerialInfo.Baudrate);
            Assert.Equal(new byte[] { 10, 1, 2, 3 }, config.NetCommon.LocalIP);
            Assert.Equal("10.1.2.3", Ui(() => Find<Control>("txbIpAddress").Text));
            Assert.Equal("115200", Ui(() => Find<ComboBox>("cmbBaudrate").SelectedItem));
            // Client mode and the remote end, untouched in the form, are kept.
            Assert.Equal(0x01, config.NetInfo.WorkingMode);
            Assert.Equal(new byte[] { 10, 0, 0, 9 }, config.NetInfo.RemoteIP);
            Assert.Equal(6000, config.NetInfo.RemotePort);
        }

        [Fact]
        public void ApplyWithAnInvalidValueShowsAnError()
        {
            Select(M20);
            // BeginInvoke is used instead of Ui because the click opens a modal message box, and
            // Invoke would not return until the box closed. The test thread closes it in
            // CloseMessageBox.
            _form.BeginInvoke(new Action(() => {
                Find<CheckBox>("chkClientMode").Checked = true;
                Find<Control>("txbRemoteIp").Text = string.Empty;
                Find<Button>("btnApply").PerformClick();
            }));
            Assert.Equal("Error", CloseMessageBox());
        }

        [Fact]
        public async Task AModuleThatCannotBeShownGivesAnErrorAndTheListStaysUsable()
        {
            var config = await new UdpSearch().GetConfig(M20Mac);
            // With a stored parity of 3, the form is expected to fail when the module is selected.
            config.SerialInfo.Parity = 3;
            await new UdpSearch().SetConfig(M20Mac, config);

            Search(0);
            // The item is selected directly rather than through Select, which would wait for Apply
            // to become enabled.
            Ui(() => Find<ListView>("lstModule").Items.Cast<ListViewItem>().First(x => x.Text == M20).Selected = true);
            Assert.Equal("Error!", CloseMessageBox());
            WaitFor(() => Ui(() => Find<ListView>("lstModule").Enabled && Find<Button>("btnSearch").Enabled));
        }

        [Fact]
        public void IPAddressControlReadsAWholeAddressOnly()
        {
            var box = Ui(() => Find<Control>("txbRemoteIp"));
            Assert.Equal("192.168.0.10", Ui(() => { box.Text = "192.168.0.10"; return box.Text; }));
            // An empty control reads back as three dots, which IPAddress.Parse rejects, so a blank
            // address cannot pass as a valid one.
            Assert.Equal("...", Ui(() => { box.Text = string.Empty; return box.Text; }));
            Assert.Throws<FormatException>(() => IPAddress.Parse("..."));
            // A three-part entry must also read back as text that IPAddress.Parse rejects.
            Assert.Throws<FormatException>(() => IPAddress.Parse(Ui(() => { box.Text = "192.168.0"; return box.Text; })));
        }
    }
}
