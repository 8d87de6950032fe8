/*
 * Lets the user find modules on the network over UDP, read and edit one module's network and
 * serial settings, reset it, and send it a file. Each button or list event calls a method that
 * disables the affected controls, awaits a UdpSearch call and then re-enables them. Discovery and
 * reset replies arrive through events that add MAC addresses to the list. Selecting a list entry
 * reads that module's config into _config, and Config2Ctrl copies it into the controls; Apply runs
 * Ctrl2Config to copy the controls back before sending. The selected item's text is the MAC
 * address that every module command is sent to.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Windows.Forms;

using GarviRen.Network;

namespace GarviRen.Forms.Network
{
    public partial class DiscoverForm : Form
    {
        /// <summary>
        /// The single UdpSearch instance that every command goes through; InitializeVariable
        /// subscribes to its events once.
        /// </summary>
        private UdpSearch _module = new UdpSearch();
        /// <summary>
        /// Indexed by cmbSearchMod.SelectedIndex, so these six bytes must stay in the same order as
        /// the six search choices added in InitializeControl ("All" takes the first byte).
        /// </summary>
        private readonly byte[] _moduleType = { 0xF0, 0x10, 0x11, 0x20, 0x30, 0xA0 };
        /// <summary>
        /// Indexed by cmbSendFile.SelectedIndex; the four bytes pair in order with "Firmware",
        /// "Image", "Movie" and "Etc".
        /// </summary>
        private readonly byte[] _fileType = { 0x01, 0x02, 0x03, 0xF0 };

        /// <summary>
        /// The last config read from or written to the selected module. Config2Ctrl treats a
        /// packet_size of zero or less as "nothing loaded", and Ctrl2Config overwrites its fields
        /// in place before it is sent.
        /// </summary>
        private UdpSearch.CNM_Config _config;

        #region Public Properties

        /// <summary>
        /// Passes straight through to the UdpSearch instance, so the setting applies to every later
        /// command.
        /// </summary>
        public bool Encrypt {
            get { return _module.Encrypt; }
            set { _module.Encrypt = value; }
        }

        #endregion

        #region Initialize & Release

        public DiscoverForm()
        {
            // Must run first, because it creates the controls that both following calls use.
            InitializeComponent();
            InitializeVariable();
            InitializeControl();
        }

        public void InitializeVariable()
        {
            // The handlers only marshal work onto the UI thread, so the module may raise these
            // events from any thread.
            _module.ModuleDiscovery += new EventHandler<DiscoveryEventArgs>(OnModuleDiscover);
            _module.ModuleReset += new EventHandler<ResetEventArgs>(OnModuleReset);
            _module.FileSended += new EventHandler<FileSendEventArgs>(OnFileSended);

            // Filling the panel places the list over pgbDiscover; StartIndicator and StopIndicator
            // swap which of the two is on top.
            lstModule.Dock = DockStyle.Fill;
            lstModule.BringToFront();
        }

        public void InitializeControl()
        {
            btnSearch.Click     += (s, e) => Discover();
            btnApply.Click      += (s, e) => ApplyConfig();
            btnReset.Click      += (s, e) => FactoryReset();
            btnSendFile.Click   += (s, e) => SendFile();
            btnExit.Click       += (s, e) => Close();
            btnSelFile.Click    += (s, e) => SelectFile();

            lstModule.SelectedIndexChanged += (s, e) => GetModuleData();
            rdbStatic.CheckedChanged       += (s, e) => DhcpChanged();
            rdbDhcp.CheckedChanged         += (s, e) => DhcpChanged();
            // Keeps UdpSearch's retry count in step with the box, whose designer range bounds it
            // to 1..10.
            txbPacketRetry.ValueChanged    += (s, e) => _module.PacketRetry = (int)txbPacketRetry.Value;
            chkClientMode.CheckedChanged   += (s, e) => {
                txbRemoteIp.Enabled = chkClientMode.Checked;
                txbRemotePort.Enabled = chkClientMode.Checked;
            };

            // The order here must match _moduleType, which Discover indexes by the selected
            // position.
            cmbSearchMod.Items.AddRange(new object [] { "All", "M10", "M10 Protocol", "M20", "M30", "Ethernet" });
            cmbSearchMod.SelectedIndex = 0;

            cmbSendFile.Items.AddRange(new object[] { "Firmware", "Image", "Movie", "Etc" });
            cmbSendFile.SelectedIndex = 0;

            // Starting state: the list and Search are usable, while the panels and command buttons
            // stay off until a module's config is read. EnableButton also covers Exit.
            ResetPanel();
            EnableControl(enable: true);
            EnablePanel(enable: false);
            EnableButton(enable: false);

            // Shows whatever _config holds at start; if packet_size is zero or less, the panels
            // are cleared and disabled.
            Config2Ctrl();
        }

        #endregion

        #region Control Action

        private void EnableControl(bool enable = true)
        {
            lstModule.Enabled   = enable;
            btnSearch.Enabled   = enable;
        }

        private void EnablePanel(bool enable = true)
        {
            tabNetwork.Enabled  = enable;
            tabChannel.Enabled  = enable;
        }

        private void EnableButton(bool enable = true)
        {
            btnApply.Enabled    = enable;
            btnReset.Enabled    = enable;
            btnSendFile.Enabled = enable;
            btnExit.Enabled     = enable;
        }

        private void DhcpChanged()
        {
            // Both radio buttons raise CheckedChanged on a switch, so this runs twice. Because it
            // reads rdbStatic each time, both runs give the same result: the address fields are
            // editable only for a static setup.
            var enable = rdbStatic.Checked;

            txbIpAddress.Enabled    = enable;
            txbSubnet.Enabled       = enable;
            txbGateway.Enabled      = enable;
            txbDnsServer.Enabled    = enable;
        }

        #endregion

        #region Discover Data

        /// <summary>
        /// Called from the Search click. The list fills while the await is pending, as
        /// OnModuleDiscover adds each reply.
        /// </summary>
        private async void Discover()
        {
            // Reset
            lstModule.Items.Clear();
            ResetPanel();

            StartIndicator();

            EnableControl(enable: false);
            EnablePanel(enable: false);
            EnableButton(enable: false);

            // Search
            await _module.RunDiscovery(_moduleType[cmbSearchMod.SelectedIndex]);

            // The command buttons stay off here; they come on only once GetModuleData has read a
            // selected module.
            EnablePanel(enable: true);
            EnableControl(enable: true);

            StopIndicator();
        }

        private void StartIndicator()
        {
            var rc = pnlModule.ClientRectangle;

            // Centers the bar in the panel using integer division. With the designer sizes, a
            // 197x503 panel and a 140x19 bar give X = (197-140)/2 = 28 and Y = (503-19)/2 = 242.
            pgbDiscover.Location = new System.Drawing.Point() {
                X = (rc.Width - pgbDiscover.Width) / 2,
                Y = (rc.Height - pgbDiscover.Height) / 2
            };

            pgbDiscover.Value = 0;
            pgbDiscover.BringToFront();
        }

        private void StopIndicator()
        {
            lstModule.BringToFront();
        }

        #endregion

        #region Callbacks

        //// Called when module reset is response receive
        private void OnModuleReset(object s, ResetEventArgs e)
        {
            // A module that answers a reset is added back to the list, which is how a module
            // removed by FactoryReset reappears.
            lstModule.BeginInvoke(new Action(() => lstModule.Items.Add(new ListViewItem() { Text = e.MacAddress })));
        }

        //// Called when module discovery response is received
        private void OnModuleDiscover(object s, DiscoveryEventArgs e)
        {
            // BeginInvoke queues the add on the list's UI thread and returns at once.
            lstModule.BeginInvoke(new Action(() => lstModule.Items.Add(new ListViewItem() { Text = e.MacAddress })));
        }

        //// Called when file send progress is received
        private void OnFileSended(object s, FileSendEventArgs e)
        {
            pgbSendFile.BeginInvoke(new Action(() => {
                // Maximum is set before Value because a ProgressBar throws if Value falls outside
                // Minimum..Maximum.
                pgbSendFile.Minimum = 0;
                pgbSendFile.Maximum = e.FileSize;
                pgbSendFile.Value   = e.SendSize;
            }));
        }

        #endregion

        #region Listbox Action

        private bool ValidListItem()
        {
            // MultiSelect is off, so at most one item is selected; zero happens when the selection
            // is cleared.
            if (lstModule.SelectedItems.Count == 0)
            {
                return false;
            }

            return true;
        }

        private byte[] GetItemMacAddress()
        {
            // Parses colon-separated hex pairs: "0A:FF:10" gives { 0x0A, 0xFF, 0x10 }. A part that
            // is not hex throws FormatException.
            return lstModule.SelectedItems[0].Text.Split(':').Select(x => Convert.ToByte(x, 16)).ToArray();
        }

        #endregion

        #region Get / Set / Reset

        private async void GetModuleData()
        {
            // SelectedIndexChanged also fires when the selection is cleared, which reaches this
            // check and returns.
            if (!ValidListItem())
            {
                return;
            }

            try
            {
                var macAddress = GetItemMacAddress();

                EnableButton(enable: false);
                EnableControl(enable: false);
                EnablePanel(enable: false);

                // Clears the old values so a failed read does not leave the previous module's data
                // on screen.
                ResetPanel();

                // _config is replaced only when the call completes; if it throws, _config keeps
                // its prior value.
                _config = await _module.GetConfig(macAddress);
                Config2Ctrl();

                EnableButton(enable: true);
                EnableControl(enable: true);
                // This runs after Config2Ctrl, so the panels end enabled even if Config2Ctrl
                // disabled them for an empty config.
                EnablePanel(enable: true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // As after a search: the list and the panels are usable again, the buttons wait
                // for a module whose config is read.
                EnableControl(enable: true);
                EnablePanel(enable: true);
            }
        }

        private async void ApplyConfig()
        {
            if (!ValidListItem())
            {
                return;
            }

            try
            {
                var macAddress = GetItemMacAddress();

                // When this returns false, Ctrl2Config has already shown its own message.
                if (!Ctrl2Config())
                {
                    return;
                }

                // The module's reply replaces _config and is redisplayed, so the form shows what
                // the module holds after the write.
                _config = await _module.SetConfig(macAddress, _config);
                Config2Ctrl();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void FactoryReset()
        {
            if (!ValidListItem())
            {
                return;
            }

            // Read before the item is removed below, because afterwards nothing is selected and
            // SelectedItems[0] would throw.
            var macAddress = GetItemMacAddress();

            foreach (var item in lstModule.SelectedItems)
            {
                var removedItem = item as ListViewItem;

                if (removedItem != null)
                {
                    lstModule.Items.Remove(removedItem);
                }
            }

            ResetPanel();

            // The buttons were not re-enabled here and stay off, since no item is selected any
            // more.
            EnableControl(enable: false);
            EnablePanel(enable: false);

            try
            {
                // A reply raises ModuleReset, which adds the MAC back through OnModuleReset.
                await _module.FactoryReset(macAddress);
            }
            finally
            {
                // Placed in finally so the list and Search come back even if the reset call
                // throws.
                EnablePanel(enable: true);
                EnableControl(enable: true);
            }
        }

        private void SelectFile()
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Title       = "Select send file";
                dlg.Filter      = "All Files|*.*";
                dlg.CheckFileExists = true;

                var result = dlg.ShowDialog();

                if (result != DialogResult.OK)
                {
                    return;
                }

                // The box shows only the file name; SendFile reads the full path kept in Tag.
                txbSendFile.Text    = Path.GetFileName(dlg.FileName);
                txbSendFile.Tag     = dlg.FileName;
            }
        }

        private async void SendFile()
        {
            if (!ValidListItem())
            {
                return;
            }

            // Tag is null until a file is picked, and File.Exists returns false for null, so that
            // case also takes the branch below.
            var sendFile = txbSendFile.Tag as string;

            if (File.Exists(sendFile) == false)
            {
                tabNetwork.SelectedTab = tbpOptions;
                txbSendFile.Focus();
                return;
            }

            var macAddress = GetItemMacAddress();
            // Picks the type byte paired with the chosen "File type" entry.
            var fileType = _fileType[cmbSendFile.SelectedIndex];

            EnableButton(enable: false);
            EnableControl(enable: false);
            EnablePanel(enable: false);

            try
            {
                await _module.FileSend(macAddress, sendFile, fileType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached both after success and after a shown error, so the form is usable again
            // either way.
            EnableControl(enable: true);
            EnablePanel(enable: true);
            EnableButton(enable: true);
        }

        private void ResetPanel()
        {
            // Only the info fields, address fields, retry count and serial choices are reset;
            // ports, the remote address and client mode keep their values.
            txbFwVersion.Text   = string.Empty;
            txbMacAddress.Text  = string.Empty;
            txbIpAddress.Text   = string.Empty;
            txbSubnet.Text      = string.Empty;
            txbGateway.Text     = string.Empty;
            txbDnsServer.Text   = string.Empty;

            // NumericUpDown throws if the value is outside its 1..10 range, so PacketRetry must
            // lie in that range here.
            txbPacketRetry.Value    = _module.PacketRetry;

            // Index 0 selects the first entry of each list: 4800, 7, None, 1 and None.
            cmbBaudrate.SelectedIndex   = 0;
            cmbDatabit.SelectedIndex    = 0;
            cmbParity.SelectedIndex     = 0;
            cmbStopbit.SelectedIndex    = 0;
            cmbFlowCtrl.SelectedIndex   = 0;
        }

        /// <summary>
        /// A FormatException or OverflowException counts as invalid. It checks the four address
        /// fields, the local port, the remote address and port in client mode, baud rate, data
        /// bits and stop bits.
        /// </summary>
        private bool ValidateValue()
        {
            var result = true;

            try
            {
                IPAddress.Parse(txbIpAddress.Text);
                IPAddress.Parse(txbSubnet.Text);
                IPAddress.Parse(txbGateway.Text);
                IPAddress.Parse(txbDnsServer.Text);

                ushort.Parse(txbNetPort.Text);

                if (chkClientMode.Checked)
                {
                    // The remote fields are checked only in client mode because Ctrl2Config writes
                    // them only then.
                    IPAddress.Parse(txbRemoteIp.Text);
                    ushort.Parse(txbRemotePort.Text);
                }

                int.Parse(cmbBaudrate.SelectedItem as string);
                byte.Parse(cmbDatabit.SelectedItem as string);
                byte.Parse(cmbStopbit.SelectedItem as string);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                result = false;
            }

            return result;
        }

        private void Config2Ctrl()
        {
            var packetLen = _config.packet_size;

            if (packetLen > 0)
            {
                txbFwVersion.Text   = $"v{string.Join(".", _config.fw_version)}";
                // BitConverter gives "00-1A-2B..." and the replace turns it into "00:1A:2B...",
                // the format GetItemMacAddress parses.
                txbMacAddress.Text  = BitConverter.ToString(_config.NetCommon.MacAddress).Replace('-', ':');

                // A Dhcp_use of 0 means static and any other value means DHCP; Ctrl2Config writes
                // 0 or 1.
                rdbStatic.Checked   = _config.Options.Dhcp_use == 0;
                rdbDhcp.Checked     = _config.Options.Dhcp_use != 0;

                txbIpAddress.Text   = new IPAddress(_config.NetCommon.LocalIP).ToString();
                txbSubnet.Text      = new IPAddress(_config.NetCommon.Subnet).ToString();
                txbGateway.Text     = new IPAddress(_config.NetCommon.Gateway).ToString();
                txbDnsServer.Text   = new IPAddress(_config.Options.Dns_Server_IP).ToString();

                txbNetPort.Text     = $"{_config.NetInfo.LocalPort}";

                // WorkingMode 0x01 is client mode, the value Ctrl2Config writes when it is checked.
                chkClientMode.Checked   = _config.NetInfo.WorkingMode == 0x01;
                txbRemoteIp.Text        = new IPAddress(_config.NetInfo.RemoteIP).ToString();
                txbRemotePort.Text      = $"{_config.NetInfo.RemotePort}";

                // Baud rate, data bits and stop bits are matched by their text, while parity and
                // flow control use list position. Ctrl2Config reverses both, so the designer's
                // list order is the stored value: Parity 0 is None, 1 is Odd, 2 is Even.
                cmbBaudrate.SelectedItem    = $"{_config.SerialInfo.Baudrate}";
                cmbDatabit.SelectedItem     = $"{_config.SerialInfo.Data_Bit}";
                cmbParity.SelectedIndex     = _config.SerialInfo.Parity;
                cmbStopbit.SelectedItem     = $"{_config.SerialInfo.Stop_Bits}";
                cmbFlowCtrl.SelectedIndex   = _config.SerialInfo.Flow_Control;

                EnablePanel(enable: true);
            }
            else
            {
                ResetPanel();
                EnablePanel(enable: false);
            }
        }

        private bool Ctrl2Config()
        {
            // On invalid input a message is shown, _config is left unchanged and false is
            // returned, so that nothing is sent.
            if (!ValidateValue())
            {
                MessageBox.Show("Input value is invalid.",  "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                _config.Options.Dhcp_use    = (byte)(rdbStatic.Checked ? 0x00 : 0x01);

                _config.NetCommon.LocalIP   = IPAddress.Parse(txbIpAddress.Text).GetAddressBytes();
                _config.NetCommon.Subnet    = IPAddress.Parse(txbSubnet.Text).GetAddressBytes();
                _config.NetCommon.Gateway   = IPAddress.Parse(txbGateway.Text).GetAddressBytes();

                _config.Options.Dns_Server_IP   = IPAddress.Parse(txbDnsServer.Text).GetAddressBytes();

                // In server mode, the remote IP and port keep whatever _config already held.
                if (chkClientMode.Checked)
                {
                    _config.NetInfo.WorkingMode = 0x01;
                    _config.NetInfo.RemoteIP    = IPAddress.Parse(txbRemoteIp.Text).GetAddressBytes();
                    _config.NetInfo.RemotePort  = ushort.Parse(txbRemotePort.Text);
                }
                else
                {
                    _config.NetInfo.WorkingMode = 0x00;
                }
                _config.NetInfo.LocalPort       = ushort.Parse(txbNetPort.Text);

                // Parsed as uint to match the field; ValidateValue has already parsed these same
                // texts.
                _config.SerialInfo.Baudrate     = uint.Parse(cmbBaudrate.SelectedItem as string);
                _config.SerialInfo.Data_Bit     = byte.Parse(cmbDatabit.SelectedItem as string);
                _config.SerialInfo.Parity       = (byte)cmbParity.SelectedIndex;
                _config.SerialInfo.Stop_Bits    = byte.Parse(cmbStopbit.SelectedItem as string);
                _config.SerialInfo.Flow_Control = (byte)cmbFlowCtrl.SelectedIndex;
            }
            catch (FormatException)
            {
                throw;
            }

            return true;
        }
        #endregion
    }
}
