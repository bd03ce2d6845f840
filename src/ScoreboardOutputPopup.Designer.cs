namespace IxreNo
{
    internal partial class ScoreboardOutputPopup
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.scoreboardOutputControl = new IxreNo.ScoreboardOutputControl();
            this.SuspendLayout();
            // 
            // scoreboardOutputControl
            // 
            this.scoreboardOutputControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scoreboardOutputControl.Location = new System.Drawing.Point(0, 0);
            this.scoreboardOutputControl.Name = "scoreboardOutputControl";
            this.scoreboardOutputControl.Size = new System.Drawing.Size(800, 400);
            this.scoreboardOutputControl.TabIndex = 0;
            // 
            // ScoreboardOutputPopup
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.scoreboardOutputControl);
            this.Name = "ScoreboardOutputPopup";
            this.ShowIcon = false;
            this.Text = "Scoreboard Output";
            this.ResumeLayout(false);

        }

        #endregion

        private IxreNo.ScoreboardOutputControl scoreboardOutputControl;
    }
}
