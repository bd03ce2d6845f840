namespace IxreNo
{
    internal partial class SystemHealthBrowser
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDownload = new System.Windows.Forms.Button();
            this.lsvUploadList = new System.Windows.Forms.ListView();
            this.DeviceType = new System.Windows.Forms.ColumnHeader();
            this.Device = new System.Windows.Forms.ColumnHeader();
            this.File = new System.Windows.Forms.ColumnHeader();
            this.SerialNumber = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboDeviceList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.wizardPage = new System.Windows.Forms.TabControl();
            this.progressPage = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.lblFileNumber = new System.Windows.Forms.Label();
            this.txtCurrentDevice = new System.Windows.Forms.TextBox();
            this.txtCurrentFile = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pgbFileUploadProgress = new System.Windows.Forms.ProgressBar();
            this.selectionPage = new System.Windows.Forms.TabPage();
            this.clbFiles = new System.Windows.Forms.CheckedListBox();
            this.btnCloseSelection = new System.Windows.Forms.Button();
            this.operationTimer = new System.Windows.Forms.Timer(this.components);
            this.wizardPage.SuspendLayout();
            this.progressPage.SuspendLayout();
            this.selectionPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(262, 335);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(84, 23);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lsvUploadList
            // 
            this.lsvUploadList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DeviceType,
            this.Device,
            this.File,
            this.SerialNumber});
            this.lsvUploadList.HideSelection = false;
            this.lsvUploadList.Location = new System.Drawing.Point(6, 227);
            this.lsvUploadList.Name = "lsvUploadList";
            this.lsvUploadList.Size = new System.Drawing.Size(340, 102);
            this.lsvUploadList.TabIndex = 1;
            this.lsvUploadList.UseCompatibleStateImageBehavior = false;
            this.lsvUploadList.View = System.Windows.Forms.View.Details;
            // 
            // DeviceType
            // 
            this.DeviceType.Text = "Type";
            this.DeviceType.Width = 80;
            // 
            // Device
            // 
            this.Device.Text = "Device Name";
            this.Device.Width = 120;
            // 
            // File
            // 
            this.File.Text = "File Name";
            this.File.Width = 120;
            // 
            // SerialNumber
            // 
            this.SerialNumber.Text = "SerialNumber";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 211);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Upload List";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Device";
            // 
            // cboDeviceList
            // 
            this.cboDeviceList.FormattingEnabled = true;
            this.cboDeviceList.Items.AddRange(new object[] {
            "i"});
            this.cboDeviceList.Location = new System.Drawing.Point(53, 26);
            this.cboDeviceList.Name = "cboDeviceList";
            this.cboDeviceList.Size = new System.Drawing.Size(121, 21);
            this.cboDeviceList.TabIndex = 4;
            this.cboDeviceList.SelectedValueChanged += new System.EventHandler(this.cboDeviceList_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Files";
            // 
            // wizardPage
            // 
            this.wizardPage.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.wizardPage.Controls.Add(this.selectionPage);
            this.wizardPage.Controls.Add(this.progressPage);
            this.wizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPage.ItemSize = new System.Drawing.Size(0, 1);
            this.wizardPage.Location = new System.Drawing.Point(0, 0);
            this.wizardPage.Name = "wizardPage";
            this.wizardPage.SelectedIndex = 0;
            this.wizardPage.Size = new System.Drawing.Size(362, 375);
            this.wizardPage.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.wizardPage.TabIndex = 8;
            // 
            // progressPage
            // 
            this.progressPage.Controls.Add(this.label7);
            this.progressPage.Controls.Add(this.lblFileNumber);
            this.progressPage.Controls.Add(this.txtCurrentDevice);
            this.progressPage.Controls.Add(this.txtCurrentFile);
            this.progressPage.Controls.Add(this.label6);
            this.progressPage.Controls.Add(this.label4);
            this.progressPage.Controls.Add(this.btnClose);
            this.progressPage.Controls.Add(this.btnCancel);
            this.progressPage.Controls.Add(this.pgbFileUploadProgress);
            this.progressPage.Location = new System.Drawing.Point(4, 5);
            this.progressPage.Name = "progressPage";
            this.progressPage.Padding = new System.Windows.Forms.Padding(3);
            this.progressPage.Size = new System.Drawing.Size(354, 366);
            this.progressPage.TabIndex = 1;
            this.progressPage.Text = "Progress";
            this.progressPage.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 243);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Progress";
            // 
            // lblFileNumber
            // 
            this.lblFileNumber.Location = new System.Drawing.Point(8, 285);
            this.lblFileNumber.Name = "lblFileNumber";
            this.lblFileNumber.Size = new System.Drawing.Size(336, 14);
            this.lblFileNumber.TabIndex = 8;
            this.lblFileNumber.Text = "File x / y";
            this.lblFileNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFileNumber.Click += new System.EventHandler(this.lblFileNumber_Click);
            // 
            // txtCurrentDevice
            // 
            this.txtCurrentDevice.Location = new System.Drawing.Point(115, 105);
            this.txtCurrentDevice.Name = "txtCurrentDevice";
            this.txtCurrentDevice.Size = new System.Drawing.Size(100, 20);
            this.txtCurrentDevice.TabIndex = 7;
            // 
            // txtCurrentFile
            // 
            this.txtCurrentFile.Location = new System.Drawing.Point(115, 132);
            this.txtCurrentFile.Name = "txtCurrentFile";
            this.txtCurrentFile.Size = new System.Drawing.Size(100, 20);
            this.txtCurrentFile.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Current Device";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Current File";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(271, 335);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(6, 335);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pgbFileUploadProgress
            // 
            this.pgbFileUploadProgress.Location = new System.Drawing.Point(6, 259);
            this.pgbFileUploadProgress.Name = "pgbFileUploadProgress";
            this.pgbFileUploadProgress.Size = new System.Drawing.Size(338, 23);
            this.pgbFileUploadProgress.TabIndex = 0;
            this.pgbFileUploadProgress.Click += new System.EventHandler(this.pgbFileUploadProgress_Click);
            // 
            // selectionPage
            // 
            this.selectionPage.Controls.Add(this.clbFiles);
            this.selectionPage.Controls.Add(this.btnCloseSelection);
            this.selectionPage.Controls.Add(this.btnDownload);
            this.selectionPage.Controls.Add(this.label1);
            this.selectionPage.Controls.Add(this.lsvUploadList);
            this.selectionPage.Controls.Add(this.label2);
            this.selectionPage.Controls.Add(this.cboDeviceList);
            this.selectionPage.Controls.Add(this.label3);
            this.selectionPage.Location = new System.Drawing.Point(4, 5);
            this.selectionPage.Name = "selectionPage";
            this.selectionPage.Padding = new System.Windows.Forms.Padding(3);
            this.selectionPage.Size = new System.Drawing.Size(354, 366);
            this.selectionPage.TabIndex = 0;
            this.selectionPage.Text = "Selection";
            this.selectionPage.UseVisualStyleBackColor = true;
            // 
            // clbFiles
            // 
            this.clbFiles.FormattingEnabled = true;
            this.clbFiles.Location = new System.Drawing.Point(58, 73);
            this.clbFiles.Name = "clbFiles";
            this.clbFiles.Size = new System.Drawing.Size(116, 109);
            this.clbFiles.TabIndex = 8;
            this.clbFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbFiles_ItemCheck);
            // 
            // btnCloseSelection
            // 
            this.btnCloseSelection.Location = new System.Drawing.Point(3, 335);
            this.btnCloseSelection.Name = "btnCloseSelection";
            this.btnCloseSelection.Size = new System.Drawing.Size(84, 23);
            this.btnCloseSelection.TabIndex = 7;
            this.btnCloseSelection.Text = "Close";
            this.btnCloseSelection.UseVisualStyleBackColor = true;
            this.btnCloseSelection.Click += new System.EventHandler(this.btnCloseSelection_Click);
            // 
            // operationTimer
            // 
            this.operationTimer.Tick += new System.EventHandler(this.operationTimer_Tick);
            // 
            // SystemHealthBrowser
            // 
            this.ClientSize = new System.Drawing.Size(362, 375);
            this.ControlBox = false;
            this.Controls.Add(this.wizardPage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemHealthBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Log File Wizard";
            this.Shown += new System.EventHandler(this.SystemHealthBrowser_Shown);
            this.wizardPage.ResumeLayout(false);
            this.progressPage.ResumeLayout(false);
            this.progressPage.PerformLayout();
            this.selectionPage.ResumeLayout(false);
            this.selectionPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ListView lsvUploadList;
        private System.Windows.Forms.ColumnHeader DeviceType;
        private System.Windows.Forms.ColumnHeader Device;
        private System.Windows.Forms.ColumnHeader File;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboDeviceList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl wizardPage;
        private System.Windows.Forms.TabPage selectionPage;
        private System.Windows.Forms.TabPage progressPage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar pgbFileUploadProgress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblFileNumber;
        private System.Windows.Forms.TextBox txtCurrentDevice;
        private System.Windows.Forms.TextBox txtCurrentFile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox clbFiles;
        private System.Windows.Forms.Timer operationTimer;
        private System.Windows.Forms.Button btnCloseSelection;
        private System.Windows.Forms.ColumnHeader SerialNumber;
    }
}
