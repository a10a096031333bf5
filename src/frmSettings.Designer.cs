namespace LorbeRio
{
    partial class frmSettings 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbColorDepth = new System.Windows.Forms.ComboBox();
            this.lblColorDepth = new System.Windows.Forms.Label();
            this.txtDomainName = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblDomainName = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.cboResolution = new System.Windows.Forms.ComboBox();
            this.lblResolution = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.btnMeassure = new System.Windows.Forms.Button();
            this.grpLocalResources = new System.Windows.Forms.GroupBox();
            this.lblKeyboardhook = new System.Windows.Forms.Label();
            this.cboKeyboard = new System.Windows.Forms.ComboBox();
            this.chkRedirectPrinters = new System.Windows.Forms.CheckBox();
            this.chkRedirectDiskDrives = new System.Windows.Forms.CheckBox();
            this.lblRedirectPrinters = new System.Windows.Forms.Label();
            this.lblRedirectDiskDrives = new System.Windows.Forms.Label();
            this.chkRedirectClipboard = new System.Windows.Forms.CheckBox();
            this.lblClipboard = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.grpDisplay = new System.Windows.Forms.GroupBox();
            this.grpGateway = new System.Windows.Forms.GroupBox();
            this.cboGatewayProfileUsageMethod = new System.Windows.Forms.ComboBox();
            this.cboGatewayCredsSource = new System.Windows.Forms.ComboBox();
            this.cboGatewayUsageMethod = new System.Windows.Forms.ComboBox();
            this.lblUseGateway = new System.Windows.Forms.Label();
            this.lblGatewayProfileUsageMethod = new System.Windows.Forms.Label();
            this.lblGatewayCredsSource = new System.Windows.Forms.Label();
            this.lblGatewayUsageMethod = new System.Windows.Forms.Label();
            this.lblGatewayHostname = new System.Windows.Forms.Label();
            this.txtGatewayHostname = new System.Windows.Forms.TextBox();
            this.chkUseGateway = new System.Windows.Forms.CheckBox();
            this.chkUseMultimon = new System.Windows.Forms.CheckBox();
            this.lblUseMultimon = new System.Windows.Forms.Label();
            this.grpLocalResources.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpDisplay.SuspendLayout();
            this.grpGateway.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbColorDepth
            // 
            this.cmbColorDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorDepth.FormattingEnabled = true;
            this.cmbColorDepth.Location = new System.Drawing.Point(104, 25);
            this.cmbColorDepth.Name = "cmbColorDepth";
            this.cmbColorDepth.Size = new System.Drawing.Size(170, 21);
            this.cmbColorDepth.TabIndex = 14;
            // 
            // lblColorDepth
            // 
            this.lblColorDepth.AutoSize = true;
            this.lblColorDepth.Location = new System.Drawing.Point(6, 28);
            this.lblColorDepth.Name = "lblColorDepth";
            this.lblColorDepth.Size = new System.Drawing.Size(63, 13);
            this.lblColorDepth.TabIndex = 13;
            this.lblColorDepth.Text = "Color Depth";
            // 
            // txtDomainName
            // 
            this.txtDomainName.Location = new System.Drawing.Point(108, 96);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new System.Drawing.Size(170, 20);
            this.txtDomainName.TabIndex = 7;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(108, 121);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(170, 20);
            this.txtUserName.TabIndex = 9;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(108, 147);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(170, 20);
            this.txtPassword.TabIndex = 11;
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(108, 70);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(170, 20);
            this.txtServerName.TabIndex = 5;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(6, 150);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 10;
            this.lblPassword.Text = "Password";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(6, 124);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(60, 13);
            this.lblUserName.TabIndex = 8;
            this.lblUserName.Text = "User Name";
            // 
            // lblDomainName
            // 
            this.lblDomainName.AutoSize = true;
            this.lblDomainName.Location = new System.Drawing.Point(6, 99);
            this.lblDomainName.Name = "lblDomainName";
            this.lblDomainName.Size = new System.Drawing.Size(43, 13);
            this.lblDomainName.TabIndex = 6;
            this.lblDomainName.Text = "Domain";
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(6, 73);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(69, 13);
            this.lblServerName.TabIndex = 4;
            this.lblServerName.Text = "Server Name";
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(577, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(577, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(108, 44);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(170, 20);
            this.txtName.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 47);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            // 
            // cboResolution
            // 
            this.cboResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResolution.FormattingEnabled = true;
            this.cboResolution.Location = new System.Drawing.Point(104, 52);
            this.cboResolution.Name = "cboResolution";
            this.cboResolution.Size = new System.Drawing.Size(170, 21);
            this.cboResolution.TabIndex = 16;
            this.cboResolution.SelectedIndexChanged += new System.EventHandler(this.cboResolution_SelectedIndexChanged);
            this.cboResolution.SelectedValueChanged += new System.EventHandler(this.cboResolution_SelectedValueChanged);
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = true;
            this.lblResolution.Location = new System.Drawing.Point(6, 55);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(57, 13);
            this.lblResolution.TabIndex = 15;
            this.lblResolution.Text = "Resolution";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(104, 80);
            this.txtWidth.MaxLength = 4;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtWidth.Size = new System.Drawing.Size(48, 20);
            this.txtWidth.TabIndex = 17;
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            this.txtWidth.Validated += new System.EventHandler(this.txtWidth_Validated);
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(158, 80);
            this.txtHeight.MaxLength = 4;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHeight.Size = new System.Drawing.Size(48, 20);
            this.txtHeight.TabIndex = 18;
            this.txtHeight.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            this.txtHeight.Validated += new System.EventHandler(this.txtHeight_Validated);
            // 
            // btnMeassure
            // 
            this.btnMeassure.Location = new System.Drawing.Point(213, 80);
            this.btnMeassure.Name = "btnMeassure";
            this.btnMeassure.Size = new System.Drawing.Size(61, 20);
            this.btnMeassure.TabIndex = 19;
            this.btnMeassure.Text = "Meassure";
            this.btnMeassure.UseVisualStyleBackColor = true;
            this.btnMeassure.Click += new System.EventHandler(this.btnMeassure_Click);
            // 
            // grpLocalResources
            // 
            this.grpLocalResources.Controls.Add(this.chkUseMultimon);
            this.grpLocalResources.Controls.Add(this.lblUseMultimon);
            this.grpLocalResources.Controls.Add(this.lblKeyboardhook);
            this.grpLocalResources.Controls.Add(this.cboKeyboard);
            this.grpLocalResources.Controls.Add(this.chkRedirectPrinters);
            this.grpLocalResources.Controls.Add(this.chkRedirectDiskDrives);
            this.grpLocalResources.Controls.Add(this.lblRedirectPrinters);
            this.grpLocalResources.Controls.Add(this.lblRedirectDiskDrives);
            this.grpLocalResources.Controls.Add(this.chkRedirectClipboard);
            this.grpLocalResources.Controls.Add(this.lblClipboard);
            this.grpLocalResources.Location = new System.Drawing.Point(308, 12);
            this.grpLocalResources.Name = "grpLocalResources";
            this.grpLocalResources.Size = new System.Drawing.Size(263, 141);
            this.grpLocalResources.TabIndex = 12;
            this.grpLocalResources.TabStop = false;
            this.grpLocalResources.Text = "Local devices and resources";
            // 
            // lblKeyboardhook
            // 
            this.lblKeyboardhook.AutoSize = true;
            this.lblKeyboardhook.Location = new System.Drawing.Point(6, 91);
            this.lblKeyboardhook.Name = "lblKeyboardhook";
            this.lblKeyboardhook.Size = new System.Drawing.Size(79, 13);
            this.lblKeyboardhook.TabIndex = 7;
            this.lblKeyboardhook.Text = "Keyboard hook";
            // 
            // cboKeyboard
            // 
            this.cboKeyboard.FormattingEnabled = true;
            this.cboKeyboard.Items.AddRange(new object[] {
            "On this computer",
            "On remote computer",
            "Only in fullscreen mode"});
            this.cboKeyboard.Location = new System.Drawing.Point(93, 87);
            this.cboKeyboard.Name = "cboKeyboard";
            this.cboKeyboard.Size = new System.Drawing.Size(153, 21);
            this.cboKeyboard.TabIndex = 6;
            // 
            // chkRedirectPrinters
            // 
            this.chkRedirectPrinters.AutoSize = true;
            this.chkRedirectPrinters.Location = new System.Drawing.Point(93, 65);
            this.chkRedirectPrinters.Name = "chkRedirectPrinters";
            this.chkRedirectPrinters.Size = new System.Drawing.Size(15, 14);
            this.chkRedirectPrinters.TabIndex = 5;
            this.chkRedirectPrinters.UseVisualStyleBackColor = true;
            // 
            // chkRedirectDiskDrives
            // 
            this.chkRedirectDiskDrives.AutoSize = true;
            this.chkRedirectDiskDrives.Location = new System.Drawing.Point(93, 42);
            this.chkRedirectDiskDrives.Name = "chkRedirectDiskDrives";
            this.chkRedirectDiskDrives.Size = new System.Drawing.Size(15, 14);
            this.chkRedirectDiskDrives.TabIndex = 3;
            this.chkRedirectDiskDrives.UseVisualStyleBackColor = true;
            // 
            // lblRedirectPrinters
            // 
            this.lblRedirectPrinters.AutoSize = true;
            this.lblRedirectPrinters.Location = new System.Drawing.Point(6, 66);
            this.lblRedirectPrinters.Name = "lblRedirectPrinters";
            this.lblRedirectPrinters.Size = new System.Drawing.Size(42, 13);
            this.lblRedirectPrinters.TabIndex = 4;
            this.lblRedirectPrinters.Text = "Printers";
            // 
            // lblRedirectDiskDrives
            // 
            this.lblRedirectDiskDrives.AutoSize = true;
            this.lblRedirectDiskDrives.Location = new System.Drawing.Point(6, 43);
            this.lblRedirectDiskDrives.Name = "lblRedirectDiskDrives";
            this.lblRedirectDiskDrives.Size = new System.Drawing.Size(61, 13);
            this.lblRedirectDiskDrives.TabIndex = 2;
            this.lblRedirectDiskDrives.Text = "Disk Drives";
            // 
            // chkRedirectClipboard
            // 
            this.chkRedirectClipboard.AutoSize = true;
            this.chkRedirectClipboard.Location = new System.Drawing.Point(93, 19);
            this.chkRedirectClipboard.Name = "chkRedirectClipboard";
            this.chkRedirectClipboard.Size = new System.Drawing.Size(15, 14);
            this.chkRedirectClipboard.TabIndex = 1;
            this.chkRedirectClipboard.UseVisualStyleBackColor = true;
            // 
            // lblClipboard
            // 
            this.lblClipboard.AutoSize = true;
            this.lblClipboard.Location = new System.Drawing.Point(6, 20);
            this.lblClipboard.Name = "lblClipboard";
            this.lblClipboard.Size = new System.Drawing.Size(51, 13);
            this.lblClipboard.TabIndex = 0;
            this.lblClipboard.Text = "Clipboard";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(108, 19);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(170, 20);
            this.txtFolder.TabIndex = 1;
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(6, 22);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(36, 13);
            this.lblFolder.TabIndex = 0;
            this.lblFolder.Text = "Folder";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(9, 79);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 22;
            this.btnReset.Text = "Reset pos";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.txtFolder);
            this.grpGeneral.Controls.Add(this.lblServerName);
            this.grpGeneral.Controls.Add(this.lblFolder);
            this.grpGeneral.Controls.Add(this.lblDomainName);
            this.grpGeneral.Controls.Add(this.lblUserName);
            this.grpGeneral.Controls.Add(this.lblPassword);
            this.grpGeneral.Controls.Add(this.txtServerName);
            this.grpGeneral.Controls.Add(this.txtPassword);
            this.grpGeneral.Controls.Add(this.txtUserName);
            this.grpGeneral.Controls.Add(this.txtDomainName);
            this.grpGeneral.Controls.Add(this.lblName);
            this.grpGeneral.Controls.Add(this.txtName);
            this.grpGeneral.Location = new System.Drawing.Point(12, 12);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(289, 177);
            this.grpGeneral.TabIndex = 6;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // grpDisplay
            // 
            this.grpDisplay.Controls.Add(this.cmbColorDepth);
            this.grpDisplay.Controls.Add(this.lblColorDepth);
            this.grpDisplay.Controls.Add(this.cboResolution);
            this.grpDisplay.Controls.Add(this.btnReset);
            this.grpDisplay.Controls.Add(this.lblResolution);
            this.grpDisplay.Controls.Add(this.btnMeassure);
            this.grpDisplay.Controls.Add(this.txtWidth);
            this.grpDisplay.Controls.Add(this.txtHeight);
            this.grpDisplay.Location = new System.Drawing.Point(12, 195);
            this.grpDisplay.Name = "grpDisplay";
            this.grpDisplay.Size = new System.Drawing.Size(289, 116);
            this.grpDisplay.TabIndex = 23;
            this.grpDisplay.TabStop = false;
            this.grpDisplay.Text = "Display";
            // 
            // grpGateway
            // 
            this.grpGateway.BackColor = System.Drawing.SystemColors.Control;
            this.grpGateway.Controls.Add(this.cboGatewayProfileUsageMethod);
            this.grpGateway.Controls.Add(this.cboGatewayCredsSource);
            this.grpGateway.Controls.Add(this.cboGatewayUsageMethod);
            this.grpGateway.Controls.Add(this.lblUseGateway);
            this.grpGateway.Controls.Add(this.lblGatewayProfileUsageMethod);
            this.grpGateway.Controls.Add(this.lblGatewayCredsSource);
            this.grpGateway.Controls.Add(this.lblGatewayUsageMethod);
            this.grpGateway.Controls.Add(this.lblGatewayHostname);
            this.grpGateway.Controls.Add(this.txtGatewayHostname);
            this.grpGateway.Controls.Add(this.chkUseGateway);
            this.grpGateway.ForeColor = System.Drawing.Color.Black;
            this.grpGateway.Location = new System.Drawing.Point(308, 159);
            this.grpGateway.Name = "grpGateway";
            this.grpGateway.Size = new System.Drawing.Size(344, 152);
            this.grpGateway.TabIndex = 24;
            this.grpGateway.TabStop = false;
            this.grpGateway.Text = "Gateway";
            // 
            // cboGatewayProfileUsageMethod
            // 
            this.cboGatewayProfileUsageMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGatewayProfileUsageMethod.DropDownWidth = 400;
            this.cboGatewayProfileUsageMethod.FormattingEnabled = true;
            this.cboGatewayProfileUsageMethod.Items.AddRange(new object[] {
            "Use the default profile mode, as specified by the administrator.",
            "Use explicit settings, as specified by the user."});
            this.cboGatewayProfileUsageMethod.Location = new System.Drawing.Point(115, 118);
            this.cboGatewayProfileUsageMethod.Name = "cboGatewayProfileUsageMethod";
            this.cboGatewayProfileUsageMethod.Size = new System.Drawing.Size(218, 21);
            this.cboGatewayProfileUsageMethod.TabIndex = 12;
            // 
            // cboGatewayCredsSource
            // 
            this.cboGatewayCredsSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGatewayCredsSource.DropDownWidth = 400;
            this.cboGatewayCredsSource.FormattingEnabled = true;
            this.cboGatewayCredsSource.Items.AddRange(new object[] {
            "Use a password (NTLM) as the authentication method for RD Gateway.",
            "Use a smart card as the authentication method for RD Gateway.",
            "Use any authentication method for RD Gateway."});
            this.cboGatewayCredsSource.Location = new System.Drawing.Point(115, 91);
            this.cboGatewayCredsSource.Name = "cboGatewayCredsSource";
            this.cboGatewayCredsSource.Size = new System.Drawing.Size(218, 21);
            this.cboGatewayCredsSource.TabIndex = 11;
            // 
            // cboGatewayUsageMethod
            // 
            this.cboGatewayUsageMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGatewayUsageMethod.DropDownWidth = 500;
            this.cboGatewayUsageMethod.FormattingEnabled = true;
            this.cboGatewayUsageMethod.Items.AddRange(new object[] {
            "Do not use an RD Gateway server.",
            "Always use an RD Gateway server.",
            "Use an RD Gateway server if a direct connection cannot be made to the RD Session Host server.",
            "Use the default RD Gateway server settings."});
            this.cboGatewayUsageMethod.Location = new System.Drawing.Point(115, 64);
            this.cboGatewayUsageMethod.Name = "cboGatewayUsageMethod";
            this.cboGatewayUsageMethod.Size = new System.Drawing.Size(218, 21);
            this.cboGatewayUsageMethod.TabIndex = 10;
            // 
            // lblUseGateway
            // 
            this.lblUseGateway.AutoSize = true;
            this.lblUseGateway.ForeColor = System.Drawing.Color.Black;
            this.lblUseGateway.Location = new System.Drawing.Point(6, 19);
            this.lblUseGateway.Name = "lblUseGateway";
            this.lblUseGateway.Size = new System.Drawing.Size(69, 13);
            this.lblUseGateway.TabIndex = 9;
            this.lblUseGateway.Text = "Use gateway";
            // 
            // lblGatewayProfileUsageMethod
            // 
            this.lblGatewayProfileUsageMethod.AutoSize = true;
            this.lblGatewayProfileUsageMethod.ForeColor = System.Drawing.Color.Black;
            this.lblGatewayProfileUsageMethod.Location = new System.Drawing.Point(6, 121);
            this.lblGatewayProfileUsageMethod.Name = "lblGatewayProfileUsageMethod";
            this.lblGatewayProfileUsageMethod.Size = new System.Drawing.Size(109, 13);
            this.lblGatewayProfileUsageMethod.TabIndex = 8;
            this.lblGatewayProfileUsageMethod.Text = "Profile Usage Method";
            // 
            // lblGatewayCredsSource
            // 
            this.lblGatewayCredsSource.AutoSize = true;
            this.lblGatewayCredsSource.ForeColor = System.Drawing.Color.Black;
            this.lblGatewayCredsSource.Location = new System.Drawing.Point(6, 94);
            this.lblGatewayCredsSource.Name = "lblGatewayCredsSource";
            this.lblGatewayCredsSource.Size = new System.Drawing.Size(76, 13);
            this.lblGatewayCredsSource.TabIndex = 6;
            this.lblGatewayCredsSource.Text = "Logon Method";
            // 
            // lblGatewayUsageMethod
            // 
            this.lblGatewayUsageMethod.AutoSize = true;
            this.lblGatewayUsageMethod.ForeColor = System.Drawing.Color.Black;
            this.lblGatewayUsageMethod.Location = new System.Drawing.Point(6, 67);
            this.lblGatewayUsageMethod.Name = "lblGatewayUsageMethod";
            this.lblGatewayUsageMethod.Size = new System.Drawing.Size(77, 13);
            this.lblGatewayUsageMethod.TabIndex = 4;
            this.lblGatewayUsageMethod.Text = "Usage Method";
            // 
            // lblGatewayHostname
            // 
            this.lblGatewayHostname.AutoSize = true;
            this.lblGatewayHostname.ForeColor = System.Drawing.Color.Black;
            this.lblGatewayHostname.Location = new System.Drawing.Point(6, 41);
            this.lblGatewayHostname.Name = "lblGatewayHostname";
            this.lblGatewayHostname.Size = new System.Drawing.Size(55, 13);
            this.lblGatewayHostname.TabIndex = 2;
            this.lblGatewayHostname.Text = "Hostname";
            // 
            // txtGatewayHostname
            // 
            this.txtGatewayHostname.Location = new System.Drawing.Point(115, 38);
            this.txtGatewayHostname.Name = "txtGatewayHostname";
            this.txtGatewayHostname.Size = new System.Drawing.Size(218, 20);
            this.txtGatewayHostname.TabIndex = 1;
            // 
            // chkUseGateway
            // 
            this.chkUseGateway.AutoSize = true;
            this.chkUseGateway.Location = new System.Drawing.Point(115, 19);
            this.chkUseGateway.Name = "chkUseGateway";
            this.chkUseGateway.Size = new System.Drawing.Size(15, 14);
            this.chkUseGateway.TabIndex = 0;
            this.chkUseGateway.UseVisualStyleBackColor = true;
            // 
            // chkUseMultimon
            // 
            this.chkUseMultimon.AutoSize = true;
            this.chkUseMultimon.Location = new System.Drawing.Point(93, 114);
            this.chkUseMultimon.Name = "chkUseMultimon";
            this.chkUseMultimon.Size = new System.Drawing.Size(15, 14);
            this.chkUseMultimon.TabIndex = 9;
            this.chkUseMultimon.UseVisualStyleBackColor = true;
            // 
            // lblUseMultimon
            // 
            this.lblUseMultimon.AutoSize = true;
            this.lblUseMultimon.Location = new System.Drawing.Point(6, 115);
            this.lblUseMultimon.Name = "lblUseMultimon";
            this.lblUseMultimon.Size = new System.Drawing.Size(81, 13);
            this.lblUseMultimon.TabIndex = 8;
            this.lblUseMultimon.Text = "Use all monitors";
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(659, 319);
            this.Controls.Add(this.grpGateway);
            this.Controls.Add(this.grpDisplay);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.grpLocalResources);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.Shown += new System.EventHandler(this.frmSettings_Shown);
            this.grpLocalResources.ResumeLayout(false);
            this.grpLocalResources.PerformLayout();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpDisplay.ResumeLayout(false);
            this.grpDisplay.PerformLayout();
            this.grpGateway.ResumeLayout(false);
            this.grpGateway.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbColorDepth;
        private System.Windows.Forms.Label lblColorDepth;
        private System.Windows.Forms.TextBox txtDomainName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblDomainName;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cboResolution;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Button btnMeassure;
        private System.Windows.Forms.GroupBox grpLocalResources;
        private System.Windows.Forms.CheckBox chkRedirectPrinters;
        private System.Windows.Forms.CheckBox chkRedirectDiskDrives;
        private System.Windows.Forms.Label lblRedirectPrinters;
        private System.Windows.Forms.Label lblRedirectDiskDrives;
        private System.Windows.Forms.CheckBox chkRedirectClipboard;
        private System.Windows.Forms.Label lblClipboard;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.Label lblKeyboardhook;
        private System.Windows.Forms.ComboBox cboKeyboard;
        private System.Windows.Forms.GroupBox grpDisplay;
        private System.Windows.Forms.GroupBox grpGateway;
        private System.Windows.Forms.TextBox txtGatewayHostname;
        private System.Windows.Forms.CheckBox chkUseGateway;
        private System.Windows.Forms.Label lblGatewayHostname;
        private System.Windows.Forms.Label lblGatewayUsageMethod;
        private System.Windows.Forms.Label lblGatewayCredsSource;
        private System.Windows.Forms.Label lblGatewayProfileUsageMethod;
        private System.Windows.Forms.Label lblUseGateway;
        private System.Windows.Forms.ComboBox cboGatewayUsageMethod;
        private System.Windows.Forms.ComboBox cboGatewayCredsSource;
        private System.Windows.Forms.ComboBox cboGatewayProfileUsageMethod;
        private System.Windows.Forms.CheckBox chkUseMultimon;
        private System.Windows.Forms.Label lblUseMultimon;

    }
}
