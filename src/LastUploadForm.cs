/*
 * Shows, read-only, the text of the index file left at Settings.TempIndexFilePath by the last
 * system-health upload; the Close button returns OK and is also the form's Enter-key button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Shows the index file of the last system-health upload (Settings.TempIndexFilePath).
    /// </summary>
    class LastUploadForm : Form
    {
        private TextBox txtIndexFile;
        private Button btnClose;

        public LastUploadForm()
        {
            InitializeComponent();
        }

        private void LastUploadForm_Load(object sender, EventArgs e)
        {
            string path = Properties.Settings.Default.TempIndexFilePath;
            // An unset setting or a file that no longer exists shows a note instead of failing on
            // the read.
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                Text = "Last Upload: " + path;
                txtIndexFile.Text = File.ReadAllText(path);
            }
            else
            {
                txtIndexFile.Text = "No index file has been uploaded";
            }
        }

        private void InitializeComponent()
        {
            txtIndexFile = new TextBox();
            btnClose = new Button();
            SuspendLayout();
            //
            // txtIndexFile
            //
            txtIndexFile.Location = new Point(12, 12);
            txtIndexFile.Multiline = true;
            txtIndexFile.Name = "txtIndexFile";
            txtIndexFile.ReadOnly = true;
            txtIndexFile.ScrollBars = ScrollBars.Both;
            txtIndexFile.Size = new Size(460, 250);
            txtIndexFile.TabIndex = 0;
            txtIndexFile.WordWrap = false;
            //
            // btnClose
            //
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Location = new Point(397, 270);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            //
            // LastUploadForm
            //
            AcceptButton = btnClose;
            ClientSize = new Size(484, 305);
            Controls.Add(btnClose);
            Controls.Add(txtIndexFile);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LastUploadForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Last Upload";
            Load += LastUploadForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
