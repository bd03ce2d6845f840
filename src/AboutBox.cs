using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Help > About: the program's title, version and description from its assembly attributes.
    /// </summary>
    class AboutBox : Form
    {
        private Label lblTitle;
        private Label lblVersion;
        private Label lblDescription;
        private Button btnOK;

        public AboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
            AssemblyDescriptionAttribute description = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));
            Text = "About " + title.Title;
            lblTitle.Text = title.Title;
            lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
            lblDescription.Text = description.Description;
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblVersion = new Label();
            lblDescription = new Label();
            btnOK = new Button();
            SuspendLayout();
            //
            // lblTitle
            //
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            lblTitle.Location = new Point(12, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(60, 20);
            lblTitle.TabIndex = 0;
            //
            // lblVersion
            //
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(12, 42);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(42, 13);
            lblVersion.TabIndex = 1;
            //
            // lblDescription
            //
            lblDescription.Location = new Point(12, 64);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(290, 40);
            lblDescription.TabIndex = 2;
            //
            // btnOK
            //
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(227, 110);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            //
            // AboutBox
            //
            AcceptButton = btnOK;
            ClientSize = new Size(314, 145);
            Controls.Add(btnOK);
            Controls.Add(lblDescription);
            Controls.Add(lblVersion);
            Controls.Add(lblTitle);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
