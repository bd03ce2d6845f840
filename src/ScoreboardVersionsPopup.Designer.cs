namespace IxreNo
{
    internal partial class ScoreboardVersionsPopup
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lsvVersions = new System.Windows.Forms.ListView();
            this.Firmware = new System.Windows.Forms.ColumnHeader();
            this.Version = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lsvVersions
            // 
            this.lsvVersions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Firmware,
            this.Version});
            this.lsvVersions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvVersions.HideSelection = false;
            this.lsvVersions.Location = new System.Drawing.Point(0, 0);
            this.lsvVersions.Name = "lsvVersions";
            this.lsvVersions.Size = new System.Drawing.Size(334, 261);
            this.lsvVersions.TabIndex = 0;
            this.lsvVersions.UseCompatibleStateImageBehavior = false;
            this.lsvVersions.View = System.Windows.Forms.View.Details;
            // 
            // Firmware
            // 
            this.Firmware.Text = "Firmware";
            this.Firmware.Width = 200;
            // 
            // Version
            // 
            this.Version.Text = "Version";
            this.Version.Width = 120;
            // 
            // ScoreboardVersionsPopup
            // 
            this.ClientSize = new System.Drawing.Size(334, 261);
            this.Controls.Add(this.lsvVersions);
            this.Name = "ScoreboardVersionsPopup";
            this.ShowIcon = false;
            this.Text = "Versions";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lsvVersions;
        private System.Windows.Forms.ColumnHeader Firmware;
        private System.Windows.Forms.ColumnHeader Version;
    }
}
