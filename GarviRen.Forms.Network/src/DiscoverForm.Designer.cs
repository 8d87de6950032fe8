namespace GarviRen.Forms.Network
{
    partial class DiscoverForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnSearch = new System.Windows.Forms.Button();
            this.lstModule = new System.Windows.Forms.ListView();
            this.colMacAddress = new System.Windows.Forms.ColumnHeader();
            this.pnlModule = new System.Windows.Forms.Panel();
            this.pgbDiscover = new System.Windows.Forms.ProgressBar();
            this.tabNetwork = new System.Windows.Forms.TabControl();
            this.tbpSetting = new System.Windows.Forms.TabPage();
            this.grpRemote = new System.Windows.Forms.GroupBox();
            this.txbRemotePort = new System.Windows.Forms.NumericUpDown();
            this.lblRemotePort = new System.Windows.Forms.Label();
            this.txbRemoteIp = new GarviRen.Controls.Network.IPAddressControl();
            this.lblRemoteIP = new System.Windows.Forms.Label();
            this.chkClientMode = new System.Windows.Forms.CheckBox();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.txbFwVersion = new System.Windows.Forms.TextBox();
            this.txbMacAddress = new System.Windows.Forms.MaskedTextBox();
            this.lblMacAddress = new System.Windows.Forms.Label();
            this.lblFwVersion = new System.Windows.Forms.Label();
            this.grpNetwork = new System.Windows.Forms.GroupBox();
            this.txbNetPort = new System.Windows.Forms.NumericUpDown();
            this.txbDnsServer = new GarviRen.Controls.Network.IPAddressControl();
            this.txbIpAddress = new GarviRen.Controls.Network.IPAddressControl();
            this.txbGateway = new GarviRen.Controls.Network.IPAddressControl();
            this.txbSubnet = new GarviRen.Controls.Network.IPAddressControl();
            this.lblNetPort = new System.Windows.Forms.Label();
            this.lblDnsServer = new System.Windows.Forms.Label();
            this.rdbDhcp = new System.Windows.Forms.RadioButton();
            this.rdbStatic = new System.Windows.Forms.RadioButton();
            this.lblGateway = new System.Windows.Forms.Label();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.tbpOptions = new System.Windows.Forms.TabPage();
            this.grpOptPacket = new System.Windows.Forms.GroupBox();
            this.txbPacketRetry = new System.Windows.Forms.NumericUpDown();
            this.lblPacketRetry = new System.Windows.Forms.Label();
            this.grpSendFile = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSendFile = new System.Windows.Forms.ComboBox();
            this.btnSelFile = new System.Windows.Forms.Button();
            this.txbSendFile = new System.Windows.Forms.TextBox();
            this.lblSendFile = new System.Windows.Forms.Label();
            this.grpOptSearch = new System.Windows.Forms.GroupBox();
            this.lblModule = new System.Windows.Forms.Label();
            this.cmbSearchMod = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tabChannel = new System.Windows.Forms.TabControl();
            this.tbpCh0 = new System.Windows.Forms.TabPage();
            this.grpCh0Serial = new System.Windows.Forms.GroupBox();
            this.cmbFlowCtrl = new System.Windows.Forms.ComboBox();
            this.lblFlowCtrl = new System.Windows.Forms.Label();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.cmbStopbit = new System.Windows.Forms.ComboBox();
            this.lblStopbit = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cmbDatabit = new System.Windows.Forms.ComboBox();
            this.lblDatabit = new System.Windows.Forms.Label();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSendFile = new System.Windows.Forms.Button();
            this.pgbSendFile = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlModule.SuspendLayout();
            this.tabNetwork.SuspendLayout();
            this.tbpSetting.SuspendLayout();
            this.grpRemote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txbRemotePort)).BeginInit();
            this.grpInfo.SuspendLayout();
            this.grpNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txbNetPort)).BeginInit();
            this.tbpOptions.SuspendLayout();
            this.grpOptPacket.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txbPacketRetry)).BeginInit();
            this.grpSendFile.SuspendLayout();
            this.grpOptSearch.SuspendLayout();
            this.tabChannel.SuspendLayout();
            this.tbpCh0.SuspendLayout();
            this.grpCh0Serial.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(12, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(101, 41);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "검색(&S)";
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // lstModule
            // 
            this.lstModule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMacAddress});
            this.lstModule.FullRowSelect = true;
            this.lstModule.GridLines = true;
            this.lstModule.HideSelection = false;
            this.lstModule.Location = new System.Drawing.Point(3, 3);
            this.lstModule.MultiSelect = false;
            this.lstModule.Name = "lstModule";
            this.lstModule.Size = new System.Drawing.Size(126, 236);
            this.lstModule.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstModule.TabIndex = 0;
            this.lstModule.UseCompatibleStateImageBehavior = false;
            this.lstModule.View = System.Windows.Forms.View.Details;
            // 
            // colMacAddress
            // 
            this.colMacAddress.Text = "Mac Address";
            this.colMacAddress.Width = 120;
            // 
            // pnlModule
            // 
            this.pnlModule.Controls.Add(this.pgbDiscover);
            this.pnlModule.Controls.Add(this.lstModule);
            this.pnlModule.Location = new System.Drawing.Point(12, 65);
            this.pnlModule.Name = "pnlModule";
            this.pnlModule.Size = new System.Drawing.Size(197, 503);
            this.pnlModule.TabIndex = 0;
            // 
            // pgbDiscover
            // 
            this.pgbDiscover.Location = new System.Drawing.Point(26, 350);
            this.pgbDiscover.MarqueeAnimationSpeed = 50;
            this.pgbDiscover.Name = "pgbDiscover";
            this.pgbDiscover.Size = new System.Drawing.Size(140, 19);
            this.pgbDiscover.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pgbDiscover.TabIndex = 1;
            // 
            // tabNetwork
            // 
            this.tabNetwork.Controls.Add(this.tbpSetting);
            this.tabNetwork.Controls.Add(this.tbpOptions);
            this.tabNetwork.Location = new System.Drawing.Point(215, 65);
            this.tabNetwork.Name = "tabNetwork";
            this.tabNetwork.SelectedIndex = 0;
            this.tabNetwork.Size = new System.Drawing.Size(518, 274);
            this.tabNetwork.TabIndex = 9;
            // 
            // tbpSetting
            // 
            this.tbpSetting.Controls.Add(this.grpRemote);
            this.tbpSetting.Controls.Add(this.grpInfo);
            this.tbpSetting.Controls.Add(this.grpNetwork);
            this.tbpSetting.Location = new System.Drawing.Point(4, 22);
            this.tbpSetting.Name = "tbpSetting";
            this.tbpSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSetting.Size = new System.Drawing.Size(510, 248);
            this.tbpSetting.TabIndex = 0;
            this.tbpSetting.Text = "Setting";
            this.tbpSetting.UseVisualStyleBackColor = true;
            // 
            // grpRemote
            // 
            this.grpRemote.AutoSize = true;
            this.grpRemote.Controls.Add(this.txbRemotePort);
            this.grpRemote.Controls.Add(this.lblRemotePort);
            this.grpRemote.Controls.Add(this.txbRemoteIp);
            this.grpRemote.Controls.Add(this.lblRemoteIP);
            this.grpRemote.Controls.Add(this.chkClientMode);
            this.grpRemote.Location = new System.Drawing.Point(6, 100);
            this.grpRemote.Name = "grpRemote";
            this.grpRemote.Size = new System.Drawing.Size(247, 142);
            this.grpRemote.TabIndex = 2;
            this.grpRemote.TabStop = false;
            this.grpRemote.Text = "Server / Client";
            // 
            // txbRemotePort
            // 
            this.txbRemotePort.Enabled = false;
            this.txbRemotePort.Location = new System.Drawing.Point(111, 82);
            this.txbRemotePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txbRemotePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txbRemotePort.Name = "txbRemotePort";
            this.txbRemotePort.Size = new System.Drawing.Size(128, 21);
            this.txbRemotePort.TabIndex = 13;
            this.txbRemotePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbRemotePort.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // lblRemotePort
            // 
            this.lblRemotePort.Location = new System.Drawing.Point(6, 81);
            this.lblRemotePort.Name = "lblRemotePort";
            this.lblRemotePort.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblRemotePort.Size = new System.Drawing.Size(100, 21);
            this.lblRemotePort.TabIndex = 12;
            this.lblRemotePort.Text = "Remote Port";
            this.lblRemotePort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbRemoteIp
            // 
            this.txbRemoteIp.AllowInternalTab = false;
            this.txbRemoteIp.AutoHeight = true;
            this.txbRemoteIp.BackColor = System.Drawing.SystemColors.Window;
            this.txbRemoteIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txbRemoteIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txbRemoteIp.Enabled = false;
            this.txbRemoteIp.Location = new System.Drawing.Point(111, 51);
            this.txbRemoteIp.MinimumSize = new System.Drawing.Size(90, 21);
            this.txbRemoteIp.Name = "txbRemoteIp";
            this.txbRemoteIp.ReadOnly = false;
            this.txbRemoteIp.Size = new System.Drawing.Size(128, 21);
            this.txbRemoteIp.TabIndex = 5;
            this.txbRemoteIp.Text = "...";
            // 
            // lblRemoteIP
            // 
            this.lblRemoteIP.Location = new System.Drawing.Point(6, 50);
            this.lblRemoteIP.Name = "lblRemoteIP";
            this.lblRemoteIP.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblRemoteIP.Size = new System.Drawing.Size(100, 21);
            this.lblRemoteIP.TabIndex = 4;
            this.lblRemoteIP.Text = "Remote IP";
            this.lblRemoteIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkClientMode
            // 
            this.chkClientMode.AutoSize = true;
            this.chkClientMode.Location = new System.Drawing.Point(10, 26);
            this.chkClientMode.Margin = new System.Windows.Forms.Padding(2);
            this.chkClientMode.Name = "chkClientMode";
            this.chkClientMode.Size = new System.Drawing.Size(92, 16);
            this.chkClientMode.TabIndex = 0;
            this.chkClientMode.Text = "Client Mode";
            this.chkClientMode.UseVisualStyleBackColor = true;
            // 
            // grpInfo
            // 
            this.grpInfo.AutoSize = true;
            this.grpInfo.Controls.Add(this.txbFwVersion);
            this.grpInfo.Controls.Add(this.txbMacAddress);
            this.grpInfo.Controls.Add(this.lblMacAddress);
            this.grpInfo.Controls.Add(this.lblFwVersion);
            this.grpInfo.Location = new System.Drawing.Point(6, 6);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(246, 88);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Information";
            // 
            // txbFwVersion
            // 
            this.txbFwVersion.Location = new System.Drawing.Point(112, 20);
            this.txbFwVersion.Name = "txbFwVersion";
            this.txbFwVersion.ReadOnly = true;
            this.txbFwVersion.Size = new System.Drawing.Size(128, 21);
            this.txbFwVersion.TabIndex = 1;
            this.txbFwVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txbMacAddress
            // 
            this.txbMacAddress.Location = new System.Drawing.Point(112, 47);
            this.txbMacAddress.Name = "txbMacAddress";
            this.txbMacAddress.ReadOnly = true;
            this.txbMacAddress.Size = new System.Drawing.Size(128, 21);
            this.txbMacAddress.TabIndex = 3;
            this.txbMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMacAddress
            // 
            this.lblMacAddress.Location = new System.Drawing.Point(6, 47);
            this.lblMacAddress.Name = "lblMacAddress";
            this.lblMacAddress.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblMacAddress.Size = new System.Drawing.Size(100, 21);
            this.lblMacAddress.TabIndex = 2;
            this.lblMacAddress.Text = "MAC Address";
            this.lblMacAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFwVersion
            // 
            this.lblFwVersion.Location = new System.Drawing.Point(6, 20);
            this.lblFwVersion.Name = "lblFwVersion";
            this.lblFwVersion.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFwVersion.Size = new System.Drawing.Size(100, 21);
            this.lblFwVersion.TabIndex = 0;
            this.lblFwVersion.Text = "F/W Version";
            this.lblFwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpNetwork
            // 
            this.grpNetwork.AutoSize = true;
            this.grpNetwork.Controls.Add(this.txbNetPort);
            this.grpNetwork.Controls.Add(this.txbDnsServer);
            this.grpNetwork.Controls.Add(this.txbIpAddress);
            this.grpNetwork.Controls.Add(this.txbGateway);
            this.grpNetwork.Controls.Add(this.txbSubnet);
            this.grpNetwork.Controls.Add(this.lblNetPort);
            this.grpNetwork.Controls.Add(this.lblDnsServer);
            this.grpNetwork.Controls.Add(this.rdbDhcp);
            this.grpNetwork.Controls.Add(this.rdbStatic);
            this.grpNetwork.Controls.Add(this.lblGateway);
            this.grpNetwork.Controls.Add(this.lblSubnet);
            this.grpNetwork.Controls.Add(this.lblIpAddress);
            this.grpNetwork.Location = new System.Drawing.Point(258, 6);
            this.grpNetwork.Name = "grpNetwork";
            this.grpNetwork.Size = new System.Drawing.Size(248, 236);
            this.grpNetwork.TabIndex = 1;
            this.grpNetwork.TabStop = false;
            this.grpNetwork.Text = "Network";
            // 
            // txbNetPort
            // 
            this.txbNetPort.Location = new System.Drawing.Point(112, 157);
            this.txbNetPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txbNetPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txbNetPort.Name = "txbNetPort";
            this.txbNetPort.Size = new System.Drawing.Size(128, 21);
            this.txbNetPort.TabIndex = 11;
            this.txbNetPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbNetPort.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // txbDnsServer
            // 
            this.txbDnsServer.AllowInternalTab = false;
            this.txbDnsServer.AutoHeight = true;
            this.txbDnsServer.BackColor = System.Drawing.SystemColors.Window;
            this.txbDnsServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txbDnsServer.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txbDnsServer.Location = new System.Drawing.Point(112, 131);
            this.txbDnsServer.MinimumSize = new System.Drawing.Size(90, 21);
            this.txbDnsServer.Name = "txbDnsServer";
            this.txbDnsServer.ReadOnly = false;
            this.txbDnsServer.Size = new System.Drawing.Size(128, 21);
            this.txbDnsServer.TabIndex = 9;
            this.txbDnsServer.Text = "...";
            // 
            // txbIpAddress
            // 
            this.txbIpAddress.AllowInternalTab = false;
            this.txbIpAddress.AutoHeight = true;
            this.txbIpAddress.BackColor = System.Drawing.SystemColors.Window;
            this.txbIpAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txbIpAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txbIpAddress.Location = new System.Drawing.Point(112, 49);
            this.txbIpAddress.MinimumSize = new System.Drawing.Size(90, 21);
            this.txbIpAddress.Name = "txbIpAddress";
            this.txbIpAddress.ReadOnly = false;
            this.txbIpAddress.Size = new System.Drawing.Size(128, 21);
            this.txbIpAddress.TabIndex = 3;
            this.txbIpAddress.Text = "...";
            // 
            // txbGateway
            // 
            this.txbGateway.AllowInternalTab = false;
            this.txbGateway.AutoHeight = true;
            this.txbGateway.BackColor = System.Drawing.SystemColors.Window;
            this.txbGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txbGateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txbGateway.Location = new System.Drawing.Point(112, 103);
            this.txbGateway.MinimumSize = new System.Drawing.Size(90, 21);
            this.txbGateway.Name = "txbGateway";
            this.txbGateway.ReadOnly = false;
            this.txbGateway.Size = new System.Drawing.Size(128, 21);
            this.txbGateway.TabIndex = 7;
            this.txbGateway.Text = "...";
            // 
            // txbSubnet
            // 
            this.txbSubnet.AllowInternalTab = false;
            this.txbSubnet.AutoHeight = true;
            this.txbSubnet.BackColor = System.Drawing.SystemColors.Window;
            this.txbSubnet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txbSubnet.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txbSubnet.Location = new System.Drawing.Point(112, 76);
            this.txbSubnet.MinimumSize = new System.Drawing.Size(90, 21);
            this.txbSubnet.Name = "txbSubnet";
            this.txbSubnet.ReadOnly = false;
            this.txbSubnet.Size = new System.Drawing.Size(128, 21);
            this.txbSubnet.TabIndex = 5;
            this.txbSubnet.Text = "...";
            // 
            // lblNetPort
            // 
            this.lblNetPort.Location = new System.Drawing.Point(6, 156);
            this.lblNetPort.Name = "lblNetPort";
            this.lblNetPort.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNetPort.Size = new System.Drawing.Size(100, 21);
            this.lblNetPort.TabIndex = 10;
            this.lblNetPort.Text = "Port";
            this.lblNetPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDnsServer
            // 
            this.lblDnsServer.Location = new System.Drawing.Point(6, 129);
            this.lblDnsServer.Name = "lblDnsServer";
            this.lblDnsServer.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblDnsServer.Size = new System.Drawing.Size(100, 21);
            this.lblDnsServer.TabIndex = 8;
            this.lblDnsServer.Text = "DNS server";
            this.lblDnsServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdbDhcp
            // 
            this.rdbDhcp.AutoSize = true;
            this.rdbDhcp.Location = new System.Drawing.Point(134, 26);
            this.rdbDhcp.Name = "rdbDhcp";
            this.rdbDhcp.Size = new System.Drawing.Size(56, 16);
            this.rdbDhcp.TabIndex = 1;
            this.rdbDhcp.Text = "DHCP";
            this.rdbDhcp.UseVisualStyleBackColor = true;
            // 
            // rdbStatic
            // 
            this.rdbStatic.AutoSize = true;
            this.rdbStatic.Checked = true;
            this.rdbStatic.Location = new System.Drawing.Point(47, 26);
            this.rdbStatic.Name = "rdbStatic";
            this.rdbStatic.Size = new System.Drawing.Size(54, 16);
            this.rdbStatic.TabIndex = 0;
            this.rdbStatic.TabStop = true;
            this.rdbStatic.Text = "Static";
            this.rdbStatic.UseVisualStyleBackColor = true;
            // 
            // lblGateway
            // 
            this.lblGateway.Location = new System.Drawing.Point(6, 102);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblGateway.Size = new System.Drawing.Size(100, 21);
            this.lblGateway.TabIndex = 6;
            this.lblGateway.Text = "Gateway";
            this.lblGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubnet
            // 
            this.lblSubnet.Location = new System.Drawing.Point(6, 75);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSubnet.Size = new System.Drawing.Size(100, 21);
            this.lblSubnet.TabIndex = 4;
            this.lblSubnet.Text = "Subnet";
            this.lblSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIpAddress
            // 
            this.lblIpAddress.Location = new System.Drawing.Point(6, 48);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblIpAddress.Size = new System.Drawing.Size(100, 21);
            this.lblIpAddress.TabIndex = 2;
            this.lblIpAddress.Text = "IP address";
            this.lblIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbpOptions
            // 
            this.tbpOptions.Controls.Add(this.grpOptPacket);
            this.tbpOptions.Controls.Add(this.grpSendFile);
            this.tbpOptions.Controls.Add(this.grpOptSearch);
            this.tbpOptions.Location = new System.Drawing.Point(4, 22);
            this.tbpOptions.Name = "tbpOptions";
            this.tbpOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tbpOptions.Size = new System.Drawing.Size(510, 248);
            this.tbpOptions.TabIndex = 1;
            this.tbpOptions.Text = "Options";
            this.tbpOptions.UseVisualStyleBackColor = true;
            // 
            // grpOptPacket
            // 
            this.grpOptPacket.AutoSize = true;
            this.grpOptPacket.Controls.Add(this.txbPacketRetry);
            this.grpOptPacket.Controls.Add(this.lblPacketRetry);
            this.grpOptPacket.Location = new System.Drawing.Point(215, 6);
            this.grpOptPacket.Name = "grpOptPacket";
            this.grpOptPacket.Size = new System.Drawing.Size(203, 78);
            this.grpOptPacket.TabIndex = 1;
            this.grpOptPacket.TabStop = false;
            this.grpOptPacket.Text = "Packet";
            // 
            // txbPacketRetry
            // 
            this.txbPacketRetry.Location = new System.Drawing.Point(104, 16);
            this.txbPacketRetry.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txbPacketRetry.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txbPacketRetry.Name = "txbPacketRetry";
            this.txbPacketRetry.Size = new System.Drawing.Size(90, 21);
            this.txbPacketRetry.TabIndex = 1;
            this.txbPacketRetry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbPacketRetry.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPacketRetry
            // 
            this.lblPacketRetry.Location = new System.Drawing.Point(8, 17);
            this.lblPacketRetry.Name = "lblPacketRetry";
            this.lblPacketRetry.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblPacketRetry.Size = new System.Drawing.Size(90, 20);
            this.lblPacketRetry.TabIndex = 0;
            this.lblPacketRetry.Text = "Retry";
            this.lblPacketRetry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpSendFile
            // 
            this.grpSendFile.Controls.Add(this.label5);
            this.grpSendFile.Controls.Add(this.cmbSendFile);
            this.grpSendFile.Controls.Add(this.btnSelFile);
            this.grpSendFile.Controls.Add(this.txbSendFile);
            this.grpSendFile.Controls.Add(this.lblSendFile);
            this.grpSendFile.Location = new System.Drawing.Point(6, 90);
            this.grpSendFile.Name = "grpSendFile";
            this.grpSendFile.Size = new System.Drawing.Size(391, 92);
            this.grpSendFile.TabIndex = 2;
            this.grpSendFile.TabStop = false;
            this.grpSendFile.Text = "Send File";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 44);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label5.Size = new System.Drawing.Size(90, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "File path";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSendFile
            // 
            this.cmbSendFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendFile.FormattingEnabled = true;
            this.cmbSendFile.Location = new System.Drawing.Point(104, 17);
            this.cmbSendFile.Name = "cmbSendFile";
            this.cmbSendFile.Size = new System.Drawing.Size(98, 20);
            this.cmbSendFile.TabIndex = 1;
            // 
            // btnSelFile
            // 
            this.btnSelFile.Location = new System.Drawing.Point(208, 17);
            this.btnSelFile.Name = "btnSelFile";
            this.btnSelFile.Size = new System.Drawing.Size(75, 20);
            this.btnSelFile.TabIndex = 2;
            this.btnSelFile.Text = "Select File";
            this.btnSelFile.UseVisualStyleBackColor = true;
            // 
            // txbSendFile
            // 
            this.txbSendFile.Location = new System.Drawing.Point(104, 43);
            this.txbSendFile.Name = "txbSendFile";
            this.txbSendFile.Size = new System.Drawing.Size(281, 21);
            this.txbSendFile.TabIndex = 4;
            // 
            // lblSendFile
            // 
            this.lblSendFile.Location = new System.Drawing.Point(8, 17);
            this.lblSendFile.Name = "lblSendFile";
            this.lblSendFile.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSendFile.Size = new System.Drawing.Size(90, 20);
            this.lblSendFile.TabIndex = 0;
            this.lblSendFile.Text = "File type";
            this.lblSendFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpOptSearch
            // 
            this.grpOptSearch.AutoSize = true;
            this.grpOptSearch.Controls.Add(this.lblModule);
            this.grpOptSearch.Controls.Add(this.cmbSearchMod);
            this.grpOptSearch.Location = new System.Drawing.Point(6, 6);
            this.grpOptSearch.Name = "grpOptSearch";
            this.grpOptSearch.Size = new System.Drawing.Size(203, 78);
            this.grpOptSearch.TabIndex = 0;
            this.grpOptSearch.TabStop = false;
            this.grpOptSearch.Text = "Search";
            // 
            // lblModule
            // 
            this.lblModule.Location = new System.Drawing.Point(8, 17);
            this.lblModule.Name = "lblModule";
            this.lblModule.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblModule.Size = new System.Drawing.Size(90, 20);
            this.lblModule.TabIndex = 0;
            this.lblModule.Text = "Module";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSearchMod
            // 
            this.cmbSearchMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchMod.FormattingEnabled = true;
            this.cmbSearchMod.Location = new System.Drawing.Point(104, 17);
            this.cmbSearchMod.Name = "cmbSearchMod";
            this.cmbSearchMod.Size = new System.Drawing.Size(90, 20);
            this.cmbSearchMod.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(127, 12);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(101, 41);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "적용(&A)";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(235, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(101, 41);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "초기화(&R)";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(628, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(101, 41);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "종료(&X)";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // tabChannel
            // 
            this.tabChannel.Controls.Add(this.tbpCh0);
            this.tabChannel.Location = new System.Drawing.Point(215, 345);
            this.tabChannel.Name = "tabChannel";
            this.tabChannel.SelectedIndex = 0;
            this.tabChannel.Size = new System.Drawing.Size(514, 227);
            this.tabChannel.TabIndex = 10;
            // 
            // tbpCh0
            // 
            this.tbpCh0.Controls.Add(this.grpCh0Serial);
            this.tbpCh0.Location = new System.Drawing.Point(4, 22);
            this.tbpCh0.Name = "tbpCh0";
            this.tbpCh0.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCh0.Size = new System.Drawing.Size(506, 201);
            this.tbpCh0.TabIndex = 0;
            this.tbpCh0.Text = "Channel 0";
            this.tbpCh0.UseVisualStyleBackColor = true;
            // 
            // grpCh0Serial
            // 
            this.grpCh0Serial.AutoSize = true;
            this.grpCh0Serial.Controls.Add(this.cmbFlowCtrl);
            this.grpCh0Serial.Controls.Add(this.lblFlowCtrl);
            this.grpCh0Serial.Controls.Add(this.lblBaudrate);
            this.grpCh0Serial.Controls.Add(this.cmbStopbit);
            this.grpCh0Serial.Controls.Add(this.lblStopbit);
            this.grpCh0Serial.Controls.Add(this.cmbParity);
            this.grpCh0Serial.Controls.Add(this.lblParity);
            this.grpCh0Serial.Controls.Add(this.cmbDatabit);
            this.grpCh0Serial.Controls.Add(this.lblDatabit);
            this.grpCh0Serial.Controls.Add(this.cmbBaudrate);
            this.grpCh0Serial.Location = new System.Drawing.Point(6, 6);
            this.grpCh0Serial.Name = "grpCh0Serial";
            this.grpCh0Serial.Size = new System.Drawing.Size(203, 177);
            this.grpCh0Serial.TabIndex = 0;
            this.grpCh0Serial.TabStop = false;
            this.grpCh0Serial.Text = "Serial";
            // 
            // cmbFlowCtrl
            // 
            this.cmbFlowCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlowCtrl.FormattingEnabled = true;
            this.cmbFlowCtrl.Items.AddRange(new object[] {
            "None",
            "RTS/CTS",
            "RS422",
            "RS485"});
            this.cmbFlowCtrl.Location = new System.Drawing.Point(104, 124);
            this.cmbFlowCtrl.Name = "cmbFlowCtrl";
            this.cmbFlowCtrl.Size = new System.Drawing.Size(90, 20);
            this.cmbFlowCtrl.TabIndex = 9;
            // 
            // lblFlowCtrl
            // 
            this.lblFlowCtrl.Location = new System.Drawing.Point(8, 124);
            this.lblFlowCtrl.Name = "lblFlowCtrl";
            this.lblFlowCtrl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFlowCtrl.Size = new System.Drawing.Size(90, 20);
            this.lblFlowCtrl.TabIndex = 8;
            this.lblFlowCtrl.Text = "Flow control";
            this.lblFlowCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.Location = new System.Drawing.Point(8, 20);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblBaudrate.Size = new System.Drawing.Size(90, 20);
            this.lblBaudrate.TabIndex = 0;
            this.lblBaudrate.Text = "Baudrate";
            this.lblBaudrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbStopbit
            // 
            this.cmbStopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopbit.FormattingEnabled = true;
            this.cmbStopbit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbStopbit.Location = new System.Drawing.Point(104, 98);
            this.cmbStopbit.Name = "cmbStopbit";
            this.cmbStopbit.Size = new System.Drawing.Size(90, 20);
            this.cmbStopbit.TabIndex = 7;
            // 
            // lblStopbit
            // 
            this.lblStopbit.Location = new System.Drawing.Point(8, 98);
            this.lblStopbit.Name = "lblStopbit";
            this.lblStopbit.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblStopbit.Size = new System.Drawing.Size(90, 20);
            this.lblStopbit.TabIndex = 6;
            this.lblStopbit.Text = "Stop bit";
            this.lblStopbit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cmbParity.Location = new System.Drawing.Point(104, 72);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(90, 20);
            this.cmbParity.TabIndex = 5;
            // 
            // lblParity
            // 
            this.lblParity.Location = new System.Drawing.Point(8, 72);
            this.lblParity.Name = "lblParity";
            this.lblParity.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblParity.Size = new System.Drawing.Size(90, 20);
            this.lblParity.TabIndex = 4;
            this.lblParity.Text = "Parity";
            this.lblParity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDatabit
            // 
            this.cmbDatabit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabit.FormattingEnabled = true;
            this.cmbDatabit.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cmbDatabit.Location = new System.Drawing.Point(104, 46);
            this.cmbDatabit.Name = "cmbDatabit";
            this.cmbDatabit.Size = new System.Drawing.Size(90, 20);
            this.cmbDatabit.TabIndex = 3;
            // 
            // lblDatabit
            // 
            this.lblDatabit.Location = new System.Drawing.Point(8, 46);
            this.lblDatabit.Name = "lblDatabit";
            this.lblDatabit.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblDatabit.Size = new System.Drawing.Size(90, 20);
            this.lblDatabit.TabIndex = 2;
            this.lblDatabit.Text = "Data bit";
            this.lblDatabit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.FormattingEnabled = true;
            this.cmbBaudrate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.cmbBaudrate.Location = new System.Drawing.Point(104, 20);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(90, 20);
            this.cmbBaudrate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(12, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(717, 2);
            this.label2.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(119, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(2, 41);
            this.label3.TabIndex = 1;
            // 
            // btnSendFile
            // 
            this.btnSendFile.Location = new System.Drawing.Point(364, 12);
            this.btnSendFile.Name = "btnSendFile";
            this.btnSendFile.Size = new System.Drawing.Size(101, 41);
            this.btnSendFile.TabIndex = 4;
            this.btnSendFile.Text = "파일 전송";
            this.btnSendFile.UseVisualStyleBackColor = true;
            this.btnSendFile.Visible = false;
            // 
            // pgbSendFile
            // 
            this.pgbSendFile.Location = new System.Drawing.Point(471, 12);
            this.pgbSendFile.Name = "pgbSendFile";
            this.pgbSendFile.Size = new System.Drawing.Size(145, 41);
            this.pgbSendFile.TabIndex = 5;
            this.pgbSendFile.Visible = false;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(622, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(2, 41);
            this.label4.TabIndex = 7;
            // 
            // DiscoverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 585);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pgbSendFile);
            this.Controls.Add(this.btnSendFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tabChannel);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tabNetwork);
            this.Controls.Add(this.pnlModule);
            this.Controls.Add(this.btnSearch);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DiscoverForm";
            this.Text = "Module Discover Form";
            this.pnlModule.ResumeLayout(false);
            this.tabNetwork.ResumeLayout(false);
            this.tbpSetting.ResumeLayout(false);
            this.tbpSetting.PerformLayout();
            this.grpRemote.ResumeLayout(false);
            this.grpRemote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txbRemotePort)).EndInit();
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.grpNetwork.ResumeLayout(false);
            this.grpNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txbNetPort)).EndInit();
            this.tbpOptions.ResumeLayout(false);
            this.tbpOptions.PerformLayout();
            this.grpOptPacket.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txbPacketRetry)).EndInit();
            this.grpSendFile.ResumeLayout(false);
            this.grpSendFile.PerformLayout();
            this.grpOptSearch.ResumeLayout(false);
            this.tabChannel.ResumeLayout(false);
            this.tbpCh0.ResumeLayout(false);
            this.tbpCh0.PerformLayout();
            this.grpCh0Serial.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView lstModule;
        private System.Windows.Forms.ColumnHeader colMacAddress;
        private System.Windows.Forms.Panel pnlModule;
        private System.Windows.Forms.ProgressBar pgbDiscover;
        private System.Windows.Forms.TabControl tabNetwork;
        private System.Windows.Forms.TabPage tbpSetting;
        private System.Windows.Forms.TabPage tbpOptions;
        private System.Windows.Forms.GroupBox grpNetwork;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.Label lblSubnet;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.MaskedTextBox txbMacAddress;
        private System.Windows.Forms.Label lblMacAddress;
        private System.Windows.Forms.Label lblFwVersion;
        private System.Windows.Forms.TextBox txbFwVersion;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.RadioButton rdbDhcp;
        private System.Windows.Forms.RadioButton rdbStatic;
        private System.Windows.Forms.Label lblDnsServer;
        private System.Windows.Forms.TabControl tabChannel;
        private System.Windows.Forms.TabPage tbpCh0;
        private System.Windows.Forms.GroupBox grpCh0Serial;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.ComboBox cmbFlowCtrl;
        private System.Windows.Forms.Label lblFlowCtrl;
        private System.Windows.Forms.ComboBox cmbStopbit;
        private System.Windows.Forms.Label lblStopbit;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cmbDatabit;
        private System.Windows.Forms.Label lblDatabit;
        private System.Windows.Forms.ComboBox cmbBaudrate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSendFile;
        private System.Windows.Forms.ProgressBar pgbSendFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpOptSearch;
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.ComboBox cmbSearchMod;
        private System.Windows.Forms.GroupBox grpSendFile;
        private System.Windows.Forms.TextBox txbSendFile;
        private System.Windows.Forms.Label lblSendFile;
        private System.Windows.Forms.Button btnSelFile;
        private System.Windows.Forms.ComboBox cmbSendFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpOptPacket;
        private System.Windows.Forms.NumericUpDown txbPacketRetry;
        private System.Windows.Forms.Label lblPacketRetry;
        private System.Windows.Forms.Label lblNetPort;
        private GarviRen.Controls.Network.IPAddressControl txbIpAddress;
        private System.Windows.Forms.NumericUpDown txbNetPort;
        private GarviRen.Controls.Network.IPAddressControl txbDnsServer;
        private GarviRen.Controls.Network.IPAddressControl txbGateway;
        private GarviRen.Controls.Network.IPAddressControl txbSubnet;
        private System.Windows.Forms.GroupBox grpRemote;
        private System.Windows.Forms.NumericUpDown txbRemotePort;
        private System.Windows.Forms.Label lblRemotePort;
        private GarviRen.Controls.Network.IPAddressControl txbRemoteIp;
        private System.Windows.Forms.Label lblRemoteIP;
        private System.Windows.Forms.CheckBox chkClientMode;
    }
}
