/*
 * Modal login dialog for the order server: Prompt fills in the stored email and password, shows
 * the form, and on OK hands the entered values to FenvedorDRMOrder.login, warning with a message
 * box when the server refuses them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Asks for the order server login. Prompt returns null on Cancel; on OK it returns what was
    /// entered and sets loggedIn to whether the order server accepted it.
    /// </summary>
    class LoginForm : Form
    {
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public LoginForm()
        {
            InitializeComponent();
        }

        public static LoginSettings Prompt(ref bool loggedIn, string userEmail, string userPassword)
        {
            // ShowDialog does not dispose the form when it closes, so the using block does it once
            // the text boxes have been read.
            using (LoginForm form = new LoginForm())
            {
                form.txtEmail.Text = userEmail;
                form.txtPassword.Text = userPassword;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                LoginSettings login = new LoginSettings();
                login.userEmail = form.txtEmail.Text;
                login.userPassword = form.txtPassword.Text;
                // login clears FenvedorDRMOrder's stored credentials before posting, so a refused
                // attempt leaves it logged out; the entered values are still returned either way.
                loggedIn = FenvedorDRMOrder.login(login.userEmail, login.userPassword);
                if (!loggedIn)
                {
                    MessageBox.Show("Invalid Username or Password", "Login");
                }
                return login;
            }
        }

        private void InitializeComponent()
        {
            lblEmail = new Label();
            txtEmail = new TextBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            //
            // lblEmail
            //
            lblEmail.AutoSize = true;
            lblEmail.Location = new Point(12, 18);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(32, 13);
            lblEmail.TabIndex = 0;
            lblEmail.Text = "Email";
            //
            // txtEmail
            //
            txtEmail.Location = new Point(76, 15);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(196, 20);
            txtEmail.TabIndex = 1;
            //
            // lblPassword
            //
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(12, 44);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(53, 13);
            lblPassword.TabIndex = 2;
            lblPassword.Text = "Password";
            //
            // txtPassword
            //
            txtPassword.Location = new Point(76, 41);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(196, 20);
            txtPassword.TabIndex = 3;
            //
            // btnOK
            //
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(116, 74);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 4;
            btnOK.Text = "Login";
            btnOK.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(197, 74);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            //
            // LoginForm
            //
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(284, 109);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtPassword);
            Controls.Add(lblPassword);
            Controls.Add(txtEmail);
            Controls.Add(lblEmail);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Login";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
