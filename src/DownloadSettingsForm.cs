using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// The download options dialog: where packets go (radio or broadcast), which download protocol
    /// is used and how the device is reached (local, HTTP host and port, or MQTT). It opens with
    /// the saved settings; the caller saves what it returns.
    /// </summary>
    class DownloadSettingsForm : Form
    {
        private CheckBox chkSendToRadio;
        private CheckBox chkOldDownloadProtocol;
        private Label lblLocation;
        private ComboBox cboLocationRemote;
        private Label lblHost;
        private TextBox txtHost;
        private Label lblPort;
        private NumericUpDown numPort;
        private Button btnOK;
        private Button btnCancel;

        public DownloadSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the chosen settings, or null when the dialog is cancelled.
        /// </summary>
        public static DownloadSettings Prompt()
        {
            using (DownloadSettingsForm form = new DownloadSettingsForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }

                DownloadSettings settings = new DownloadSettings();
                settings.sendToRadio = form.chkSendToRadio.Checked;
                settings.oldDownloadProtocol = form.chkOldDownloadProtocol.Checked;
                // The combo items are in ConnectionType order (Local, HTTP, MQTT), so the index is
                // stored as the type. Reordering the items changes what is saved.
                settings.locationRemote = (ConnectionType)form.cboLocationRemote.SelectedIndex;
                settings.host = form.txtHost.Text;
                // The cast gives a whole number because numPort has no decimal places and a
                // maximum of 65535.
                settings.port = (int)form.numPort.Value;
                return settings;
            }
        }

        private void DownloadSettingsForm_Load(object sender, EventArgs e)
        {
            chkSendToRadio.Checked = Properties.Settings.Default.SendToRadio;
            chkOldDownloadProtocol.Checked = Properties.Settings.Default.OldDownloadProtocol;
            // SelectedIndex throws if the saved value is outside -1 to 2.
            cboLocationRemote.SelectedIndex = Properties.Settings.Default.LocationRemote;
            txtHost.Text = Properties.Settings.Default.HTTPHost;
            // Value throws unless the saved port lies within 0 to 65535, the range set on numPort.
            numPort.Value = Properties.Settings.Default.HTTPPort;
        }

        private void InitializeComponent()
        {
            chkSendToRadio = new CheckBox();
            chkOldDownloadProtocol = new CheckBox();
            lblLocation = new Label();
            cboLocationRemote = new ComboBox();
            lblHost = new Label();
            txtHost = new TextBox();
            lblPort = new Label();
            numPort = new NumericUpDown();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)numPort).BeginInit();
            SuspendLayout();
            //
            // chkSendToRadio
            //
            chkSendToRadio.AutoSize = true;
            chkSendToRadio.Location = new Point(20, 15);
            chkSendToRadio.Name = "chkSendToRadio";
            chkSendToRadio.Size = new Size(94, 17);
            chkSendToRadio.TabIndex = 0;
            chkSendToRadio.Text = "Send to radio";
            chkSendToRadio.UseVisualStyleBackColor = true;
            //
            // chkOldDownloadProtocol
            //
            chkOldDownloadProtocol.AutoSize = true;
            chkOldDownloadProtocol.Location = new Point(20, 40);
            chkOldDownloadProtocol.Name = "chkOldDownloadProtocol";
            chkOldDownloadProtocol.Size = new Size(135, 17);
            chkOldDownloadProtocol.TabIndex = 1;
            chkOldDownloadProtocol.Text = "Old download protocol";
            chkOldDownloadProtocol.UseVisualStyleBackColor = true;
            //
            // lblLocation
            //
            lblLocation.AutoSize = true;
            lblLocation.Location = new Point(17, 72);
            lblLocation.Name = "lblLocation";
            lblLocation.Size = new Size(48, 13);
            lblLocation.TabIndex = 2;
            lblLocation.Text = "Location";
            //
            // cboLocationRemote
            //
            cboLocationRemote.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLocationRemote.Items.AddRange(new object[] { "Local", "HTTP", "MQTT" });
            cboLocationRemote.Location = new Point(75, 69);
            cboLocationRemote.Name = "cboLocationRemote";
            cboLocationRemote.Size = new Size(150, 21);
            cboLocationRemote.TabIndex = 3;
            //
            // lblHost
            //
            lblHost.AutoSize = true;
            lblHost.Location = new Point(17, 101);
            lblHost.Name = "lblHost";
            lblHost.Size = new Size(29, 13);
            lblHost.TabIndex = 4;
            lblHost.Text = "Host";
            //
            // txtHost
            //
            txtHost.Location = new Point(75, 98);
            txtHost.MaxLength = 64;
            txtHost.Name = "txtHost";
            txtHost.Size = new Size(150, 20);
            txtHost.TabIndex = 5;
            //
            // lblPort
            //
            lblPort.AutoSize = true;
            lblPort.Location = new Point(17, 129);
            lblPort.Name = "lblPort";
            lblPort.Size = new Size(26, 13);
            lblPort.TabIndex = 6;
            lblPort.Text = "Port";
            //
            // numPort
            //
            numPort.Location = new Point(75, 126);
            numPort.Maximum = 65535;
            numPort.Name = "numPort";
            numPort.Size = new Size(80, 20);
            numPort.TabIndex = 7;
            //
            // btnOK
            //
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(75, 160);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(69, 23);
            btnOK.TabIndex = 8;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(156, 160);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(69, 23);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            //
            // DownloadSettingsForm
            //
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(245, 198);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(numPort);
            Controls.Add(lblPort);
            Controls.Add(txtHost);
            Controls.Add(lblHost);
            Controls.Add(cboLocationRemote);
            Controls.Add(lblLocation);
            Controls.Add(chkOldDownloadProtocol);
            Controls.Add(chkSendToRadio);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DownloadSettingsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Download Options";
            Load += DownloadSettingsForm_Load;
            ((System.ComponentModel.ISupportInitialize)numPort).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
