/*
 * Shows one connection's settings in a dialog and writes the user's edits back into that same
 * connection object. The constructor fills the controls from the CConnection passed in, and Save
 * copies the control values back into it. Before copying, Save asks the parent form whether
 * another connection already uses the same folder and name. A check that refuses the entry sets
 * DialogResult to Abort, and FormClosing then cancels the close so the user can correct it. The
 * resolution list and the width and height boxes keep each other in step through their change
 * handlers. In multi-edit mode only the password and folder are editable or saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorbeRio
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Starts as a throwaway object and is replaced by the caller's connection partway through
        /// the constructor. After that, Save and the change handlers edit the caller's instance in
        /// place.
        /// </summary>
        CConnection connection;
        private bool multiEdit;
        /// <summary>
        /// Supplies the shared DevModes list and the connectionExists duplicate check.
        /// </summary>
        private frmMain parentForm;
        /// <summary>
        /// True when the incoming connection already has a name. When false, Save always runs the
        /// duplicate check.
        /// </summary>
        bool edit = false;
        // Set when a check refused the entry on Save
        bool refused;

        public frmSettings(CConnection _connection, frmMain _parentForm)
        {
            // Stays false when the stored mode index is not below the list length, so the first
            // list entry is forced further down.
            bool resolutionSelected = false;
            // Selection events raised while the resolution list is filled write to this
            // placeholder. This keeps the caller's Resolution from being overwritten before it is
            // read.
            connection = new CConnection();
            parentForm = _parentForm;
            // The change handlers are wired here, so they can fire as soon as the combo boxes get
            // data or a selection.
            InitializeComponent();
            // Mono closes the dialog as soon as the button sets OK, before Save's checks run: there
            // OK is set after them, unless a check refused the entry
            if (Type.GetType("Mono.Runtime") != null)
            {
                btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
                btnSave.Click += delegate { if (!refused) DialogResult = System.Windows.Forms.DialogResult.OK; refused = false; };
            }
            // The colour-depth list holds the enum values themselves, so SelectedItem can be cast
            // straight back to CConnection.Colors in Save.
            cmbColorDepth.DataSource = Enum.GetValues(typeof(CConnection.Colors));
            // The mode list is created once on the parent and shared by later dialogs.
            if (_parentForm.DevModes == null) _parentForm.DevModes = new CDevModes();
            cboResolution.DataSource = _parentForm.DevModes.Modes;
            // With 5 modes and SelectedDevMode 3 the stored resolution is tried. With
            // SelectedDevMode 7 it is skipped and index 0 is used later.
            if (cboResolution.Items.Count > _connection.SelectedDevMode)
            {
                // Records whether a stored resolution could be selected. If not, the first list
                // entry is forced further down.
                cboResolution.SelectedItem = _connection.Resolution;
                // Mono drops the selection for a size that is not listed; .NET keeps the first mode
                if (cboResolution.SelectedIndex < 0 && _connection.Resolution != null) cboResolution.SelectedIndex = 0;
                resolutionSelected = true;
            }

            // From here on, handler side effects land on the caller's object.
            connection = _connection;

            // Decides later whether Save treats this as a new connection.
            if (connection.Name != null) edit = true;
            txtFolder.Text = connection.Folder;
            txtName.Text = connection.Name;
            txtServerName.Text = connection.ServerName;
            txtDomainName.Text = connection.DomainName;
            txtUserName.Text = connection.UserName;
            txtPassword.Text = connection.Password;

            chkRedirectClipboard.Checked = connection.RedirectClipboard;
            chkRedirectDiskDrives.Checked = connection.RedirectDiskDrives;
            chkRedirectPrinters.Checked = connection.RedirectPrinters;
            // Guarantees a Resolution object, so the Width and Height reads below cannot hit null.
            if (connection.Resolution == null) connection.Resolution = new CDevMode();
            // A width of 0 leaves the boxes as the resolution handler set them.
            if (connection.Resolution.Width > 0)
            {
                txtWidth.Text = connection.Resolution.Width.ToString();
                txtHeight.Text = connection.Resolution.Height.ToString();
            }
            cmbColorDepth.SelectedItem = connection.ColorDepth;
            // Falls back to the first enum value when the stored depth is not in the list.
            if (cmbColorDepth.SelectedIndex < 0) cmbColorDepth.SelectedIndex = 0;

            if (!resolutionSelected)
            {
                // Index 0 enables the width, height and measure controls through
                // SelectedIndexChanged.
                cboResolution.SelectedIndex = 0;
                txtWidth.Text = connection.Resolution.Width.ToString();
                txtHeight.Text = connection.Resolution.Height.ToString();
            }

            // The stored value is used directly as an index into the three keyboard entries, so it
            // must be between -1 and 2.
            cboKeyboard.SelectedIndex = connection.KeyboardHookMode;

            //gateway settngs
            chkUseGateway.Checked = connection.UseGateway;
            txtGatewayHostname.Text = connection.GatewayHostname;
            // Reading TextBox.Text back turns a null hostname into an empty string.
            connection.GatewayHostname = txtGatewayHostname.Text;
            // The stored values 0 to 3 map one-to-one onto the four usage entries.
            cboGatewayUsageMethod.SelectedIndex = (int)connection.GatewayUsageMethod;
            if (connection.GatewayCredsSource == 4u)
            {
                //"Use any authentication method for RD Gateway" selection
                //   http://msdn.microsoft.com/en-us/library/windows/desktop/aa383624(v=vs.85).aspx
                cboGatewayCredsSource.SelectedIndex = 2;
            }
            else
            {
                // Stored values 0 and 1 map directly onto the first two entries.
                cboGatewayCredsSource.SelectedIndex = (int)connection.GatewayCredsSource;
            }

            // Stored values 0 and 1 map onto the two profile entries.
            cboGatewayProfileUsageMethod.SelectedIndex = (int)connection.GatewayProfileUsageMethod;
            chkUseMultimon.Checked = connection.UseMultimon;
        }

        private void btnMeassure_Click(object sender, EventArgs e)
        {
            frmMeassure measure = new frmMeassure();
            // Passes the current size to the measuring form only when both boxes have text. The
            // boxes only ever hold text that parses as Int16, so the conversion cannot fail here.
            if (txtWidth.Text.Length > 0 && txtHeight.Text.Length > 0)
            {
                measure.Width = Convert.ToInt16(txtWidth.Text);
                measure.Height = Convert.ToInt16(txtHeight.Text);
            }

            // The measured size is copied back only when the measuring form returns OK.
            if (measure.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                txtWidth.Text = measure.DevMode.Width.ToString();
                txtHeight.Text = measure.DevMode.Height.ToString();
            }
            // A form shown with ShowDialog is hidden rather than disposed on close, so it is
            // released here.
            measure.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CDevMode mode = null;
            try
            {
                // Multi-edit copies only the two fields left enabled in Load and skips every
                // check.
                if (MultiEdit)
                {
                    connection.Password = txtPassword.Text;
                    connection.Folder = txtFolder.Text;
                    return;
                }
                // Renaming an existing connection is checked case-insensitively. For example,
                // "Srv" to "srv" in the same folder skips the lookup, while "Srv" to "Db" runs it.
                if (connection.Name != null && connection.Folder != null)
                {
                    if (txtName.Text.ToLower() != connection.Name.ToLower() || txtFolder.Text.ToLower() != connection.Folder.ToLower())
                    {
                        if (parentForm.connectionExists(txtFolder.Text, txtName.Text))
                        {
                            MessageBox.Show("Connection already exists");
                            // Abort makes FormClosing cancel the close, so the dialog stays open
                            // for correction.
                            DialogResult = System.Windows.Forms.DialogResult.Abort;
                            return;
                        }
                    }
                }

                // A new connection is always checked against existing folder and name pairs.
                if (!edit)
                {
                    if (txtFolder.Text != null && txtName.Text != null && parentForm.connectionExists(txtFolder.Text, txtName.Text))
                    {
                        MessageBox.Show("Connection already exists");
                        DialogResult = System.Windows.Forms.DialogResult.Abort;
                        return;
                    }
                }

                if (txtFolder.Text != null && txtName.Text != null)
                {
                    connection.Folder = txtFolder.Text;
                    connection.Name = txtName.Text;
                    connection.ServerName = txtServerName.Text;
                    connection.DomainName = txtDomainName.Text;
                    connection.UserName = txtUserName.Text;
                    connection.Password = txtPassword.Text;
                    // Both flags are cleared first so that exactly one resolution choice, or none,
                    // ends up set.
                    connection.Desktop = false;
                    connection.Fullscreen = false;
                    connection.ColorDepth = (CConnection.Colors)cmbColorDepth.SelectedItem;
                    connection.RedirectClipboard = chkRedirectClipboard.Checked;
                    connection.RedirectDiskDrives = chkRedirectDiskDrives.Checked;
                    connection.RedirectPrinters = chkRedirectPrinters.Checked;

                    // Entries whose text is "Desktop" or "Fullscreen" set a flag and keep the
                    // Resolution chosen in the list. Any other entry takes its size from the
                    // boxes.
                    if (cboResolution.SelectedItem.ToString() == "Desktop")
                    {
                        connection.Desktop = true;
                        connection.Fullscreen = false;
                    }
                    else if (cboResolution.SelectedItem.ToString() == "Fullscreen")
                    {
                        connection.Desktop = false;
                        connection.Fullscreen = true;
                    }
                    else
                    {
                        try
                        {
                            mode = new CDevMode();
                            // Empty text or a number outside the Int16 range throws here. The
                            // catch below then asks for a resolution and keeps the dialog open.
                            mode.Width = Convert.ToInt16(txtWidth.Text);
                            mode.Height = Convert.ToInt16(txtHeight.Text);
                            connection.Resolution = mode;
                        }
                        catch
                        {
                            MessageBox.Show(this, "Choose resolution");
                            // No return follows, so the remaining fields below are still copied
                            // into the connection.
                            DialogResult = System.Windows.Forms.DialogResult.Abort;
                        }
                    }

                    connection.KeyboardHookMode = cboKeyboard.SelectedIndex;

                    connection.UseGateway = chkUseGateway.Checked;
                    connection.GatewayHostname = txtGatewayHostname.Text;
                    connection.GatewayUsageMethod = (uint)cboGatewayUsageMethod.SelectedIndex;
                    // Mirrors the constructor by storing index 2 as 4.
                    if (cboGatewayCredsSource.SelectedIndex == 2)
                    {
                        //"Use any authentication method for RD Gateway" selection
                        //   http://msdn.microsoft.com/en-us/library/windows/desktop/aa383624(v=vs.85).aspx
                        connection.GatewayCredsSource = 4u;
                    }
                    else
                    {
                        connection.GatewayCredsSource = (uint)cboGatewayCredsSource.SelectedIndex;
                    }
                    connection.GatewayProfileUsageMethod = (uint)cboGatewayProfileUsageMethod.SelectedIndex;
                    connection.UseMultimon = chkUseMultimon.Checked;
                }
            }
            catch
            {
                // Any other exception, such as a missing selection, keeps the dialog open with a
                // generic message.
                MessageBox.Show(this, "Error saving settings", this.Text);
                DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
        }

        private void cboResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Index 0, or no selection, unlocks manual entry. Any other index locks the boxes to
            // the chosen mode.
            if (cbo.SelectedIndex > 0)
            {
                if (cbo.Items[cbo.SelectedIndex].ToString() != "Desktop" && cbo.Items[cbo.SelectedIndex].ToString() != "Fullscreen")
                {
                    // For a regular mode, its size is shown in the locked boxes.
                    txtWidth.Text = ((CDevMode)cbo.SelectedItem).Width.ToString();
                    txtHeight.Text = ((CDevMode)cbo.SelectedItem).Height.ToString();
                }
                else
                {
                    // Desktop and Fullscreen have no fixed size, so the boxes are blanked.
                    txtWidth.Text = "";
                    txtHeight.Text = "";
                }
                txtWidth.Enabled = false;
                txtHeight.Enabled = false;
                btnMeassure.Enabled = false;
            }
            else
            {
                txtWidth.Enabled = true;
                txtHeight.Enabled = true;
                btnMeassure.Enabled = true;
            }
        }

        private void cboResolution_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every selection change, including those made by the constructor, is stored at once.
            // Save replaces it with the typed size for entries other than Desktop and Fullscreen.
            connection.Resolution = (CDevMode)((ComboBox)sender).SelectedItem;
        }

        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort signals that a check in Save refused the entry.
            if (DialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                e.Cancel = true;
                // On Mono the extra Click delegate runs after btnSave_Click. Seeing this flag, it
                // skips setting OK and then clears it.
                refused = true;
            }
        }

        private void txtHeight_Validated(object sender, EventArgs e)
        {
            // Runs when focus leaves the box. Empty text or a value under 480 becomes 480; for
            // example, "300" becomes "480".
            if (txtHeight.Text == "" || Convert.ToInt16(txtHeight.Text) < 480)
            {
                txtHeight.Text = "480";
            }



        }

        /// <summary>
        /// Shared by the width and height boxes.
        /// </summary>
        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;

            if (txt.Text.Length > 0)
            {
                try
                {
                    // Parsing only tests the text; the value itself is discarded.
                    Convert.ToInt16(txt.Text);
                }
                catch
                {
                    // Drops the last character when the text does not parse as Int16; for example,
                    // "12a" becomes "12". Assigning Text raises this handler again, so the shorter
                    // text is checked too.
                    txt.Text = txt.Text.Substring(0, txt.Text.Length - 1);
                }
            }


        }

        private void txtWidth_Validated(object sender, EventArgs e)
        {
            // Empty text or a value under 640 becomes 640.
            if (txtWidth.Text == "" || Convert.ToInt16(txtWidth.Text) < 640)
            {
                txtWidth.Text = "640";
            }
        }

        /// <summary>
        /// Returns the same instance the constructor received, with any changes Save made.
        /// </summary>
        public CConnection Connection
        {
            get { return connection; }
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            // Multi-edit leaves only the folder and password editable, which matches what Save
            // copies in that mode.
            if (MultiEdit)
            {
                txtName.Enabled = false;
                txtServerName.Enabled = false;
                txtDomainName.Enabled = false;
                txtUserName.Enabled = false;
                txtHeight.Enabled = false;
                txtWidth.Enabled = false;
                btnMeassure.Enabled = false;
                chkRedirectClipboard.Enabled = false;
                chkRedirectDiskDrives.Enabled = false;
                chkRedirectPrinters.Enabled = false;
                cboResolution.Enabled = false;
                cmbColorDepth.Enabled = false;
                cboKeyboard.Enabled = false;
                chkUseGateway.Enabled = false;
                txtGatewayHostname.Enabled = false;
                cboGatewayUsageMethod.Enabled = false;
                cboGatewayCredsSource.Enabled = false;
                cboGatewayProfileUsageMethod.Enabled = false;
                chkUseMultimon.Enabled = false;
            }
        }

        public bool MultiEdit
        {
            get { return multiEdit; }
            set { multiEdit = value; }
        }

        /// <summary>
        /// Multi-edit starts at the password box. Otherwise focus goes to the folder box when it is
        /// empty, else to the name box.
        /// </summary>
        private void frmSettings_Shown(object sender, EventArgs e)
        {
            if (MultiEdit)
            {
                txtPassword.Focus();
            }
            else
            {
                if (txtFolder.Text == "")
                    txtFolder.Focus();
                else
                    txtName.Focus();
            }

        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Changes the caller's connection immediately, so a later Cancel does not undo it.
            connection.Position = new Point(0, 0);
        }

        private void txtGatewayUsageMethod_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            uint v;
            bool fInvalidValue = false;
            // Shown as help when the entry is rejected.
            String validValues = ""
                + "(0) Do not use an RD Gateway server."
                + "\n(1) Always use an RD Gateway server."
                + "\n(2) Use an RD Gateway server if a direct connection cannot be made to the RD Session Host server."
                + "\n(3) Use the default RD Gateway server settings."
                + "\n(4) Do not use an RD Gateway server."
                ;
            try
            {
                // Blank or non-numeric text throws here. Whitespace-only text is accepted
                // silently.
                v = Convert.ToUInt32(txt.Text);
                // For example, "5" is rejected and "4" is accepted.
                if (v < 0 || v > 4) fInvalidValue = true;
            }
            catch
            {
                if (txt.Text.Trim() != "")
                {
                    fInvalidValue = true;
                }
            }
            if (fInvalidValue == true)
            {
                MessageBox.Show(this, validValues, "Valid entries");
                // Clearing the box raises this handler again with empty text, which passes without
                // a message.
                txt.Text = "";
            }
        }

        private void txtGatewayCredsSource_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            uint v;
            bool fInvalidValue = false;
            String validValues = ""
                + "(0) Use a password (NTLM) as the authentication method for RD Gateway."
                + "\n(1) Use a smart card as the authentication method for RD Gateway."
                + "\n(4) Use any authentication method for RD Gateway."
                ;
            try
            {
                v = Convert.ToUInt32(txt.Text);

                // Only 0, 1 and 4 are accepted; for example, "2" and "3" are rejected.
                if (v != 0 && v != 1 && v != 4) fInvalidValue = true;
            }
            catch
            {
                if (txt.Text.Trim() != "")
                {
                    fInvalidValue = true;
                }
            }
            if (fInvalidValue == true)
            {
                MessageBox.Show(this, validValues, "Valid entries");
                // The cleared text re-enters this handler and is accepted as blank.
                txt.Text = "";
            }
        }

        private void txtGatewayProfileUsageMethod_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            uint v;
            bool fInvalidValue = false;
            String validValues = ""
                + "(0) Use the default profile mode, as specified by the administrator."
                + "\n(1) Use explicit settings, as specified by the user."
                ;
            try
            {
                v = Convert.ToUInt32(txt.Text);
                // Only 0 and 1 are accepted.
                if (v < 0 || v > 1) fInvalidValue = true;
            }
            catch
            {
                if (txt.Text.Trim() != "")
                {
                    fInvalidValue = true;
                }
            }
            if (fInvalidValue == true)
            {
                MessageBox.Show(this, validValues, "Valid entries");
                // The cleared text re-enters this handler and is accepted as blank.
                txt.Text = "";
            }
        }
    }
}
