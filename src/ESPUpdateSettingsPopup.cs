/*
 * Edits two stored ESP32 update settings in a small dialog. Load copies ESP32UpdateSSID into the
 * username box and ESP32UpdatePWD into the password box. Save writes both back, persists them and
 * closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxreNo
{
    class ESPUpdateSettingsPopup : Form
    {
        private Button btnSave;
        private Label lblUsername;
        private TextBox txtEspUsername;
        private TextBox txtEspPassword;
        private Label lblPassword;
        private Button btnShowPassword;

        public ESPUpdateSettingsPopup()
        {
            InitializeComponent();
        }

        private void ESPUpdateSettingsPopup_Load(object sender, EventArgs e)
        {
            txtEspPassword.Text = Properties.Settings.Default.ESP32UpdatePWD;
            txtEspUsername.Text = Properties.Settings.Default.ESP32UpdateSSID;
        }
        private void btnShowPassword_MouseDown(object sender, MouseEventArgs e)
        {
            // A null character turns masking off, so the password shows only while the button is
            // held; MouseUp restores '*'.
            txtEspPassword.PasswordChar = '\0';
        }

        private void btnShowPassword_MouseUp(object sender, MouseEventArgs e)
        {
            txtEspPassword.PasswordChar = '*';
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.ESP32UpdatePWD = txtEspPassword.Text;
            Properties.Settings.Default.ESP32UpdateSSID = txtEspUsername.Text;
            // Without this call the new values last only for the current run.
            Properties.Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// Both text boxes cap input at 32 characters.
        /// </summary>
        private void InitializeComponent()
        {
            btnSave = new Button();
            lblUsername = new Label();
            txtEspUsername = new TextBox();
            txtEspPassword = new TextBox();
            lblPassword = new Label();
            btnShowPassword = new Button();
            SuspendLayout();
            //
            // btnSave
            //
            btnSave.Location = new Point(195, 124);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(69, 23);
            btnSave.TabIndex = 0;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            //
            // lblUsername
            //
            lblUsername.Anchor = AnchorStyles.None;
            lblUsername.AutoSize = true;
            lblUsername.Location = new Point(28, 44);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(55, 13);
            lblUsername.TabIndex = 1;
            lblUsername.Text = "Username";
            //
            // txtEspUsername
            //
            txtEspUsername.Anchor = AnchorStyles.None;
            txtEspUsername.Location = new Point(89, 41);
            txtEspUsername.MaxLength = 32;
            txtEspUsername.Name = "txtEspUsername";
            txtEspUsername.Size = new Size(100, 20);
            txtEspUsername.TabIndex = 2;
            //
            // txtEspPassword
            //
            txtEspPassword.Anchor = AnchorStyles.None;
            txtEspPassword.Location = new Point(89, 67);
            txtEspPassword.MaxLength = 32;
            txtEspPassword.Name = "txtEspPassword";
            txtEspPassword.PasswordChar = '*';
            txtEspPassword.Size = new Size(100, 20);
            txtEspPassword.TabIndex = 4;
            //
            // lblPassword
            //
            lblPassword.Anchor = AnchorStyles.None;
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(28, 70);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(53, 13);
            lblPassword.TabIndex = 3;
            lblPassword.Text = "Password";
            //
            // btnShowPassword
            //
            btnShowPassword.Anchor = AnchorStyles.None;
            btnShowPassword.Location = new Point(195, 64);
            btnShowPassword.Name = "btnShowPassword";
            btnShowPassword.Size = new Size(60, 23);
            btnShowPassword.TabIndex = 5;
            btnShowPassword.Text = "Show";
            btnShowPassword.UseVisualStyleBackColor = true;
            btnShowPassword.MouseDown += btnShowPassword_MouseDown;
            btnShowPassword.MouseUp += btnShowPassword_MouseUp;
            //
            // ESPUpdateSettingsPopup
            //
            ClientSize = new Size(272, 159);
            Controls.Add(btnShowPassword);
            Controls.Add(txtEspPassword);
            Controls.Add(lblPassword);
            Controls.Add(txtEspUsername);
            Controls.Add(lblUsername);
            Controls.Add(btnSave);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ESPUpdateSettingsPopup";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "ESP Update Wifi Settings";
            Load += ESPUpdateSettingsPopup_Load;
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
