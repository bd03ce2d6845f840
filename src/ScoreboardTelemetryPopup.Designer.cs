namespace IxreNo
{
    internal partial class ScoreboardTelemetryPopup
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpLoopStats = new System.Windows.Forms.GroupBox();
            this.loopStats = new IxreNo.LoopStatsUserControl();
            this.grpMemory = new System.Windows.Forms.GroupBox();
            this.memoryStats = new IxreNo.MemStatsUserControl();
            this.grpLoopStats.SuspendLayout();
            this.grpMemory.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLoopStats
            // 
            this.grpLoopStats.Controls.Add(this.loopStats);
            this.grpLoopStats.Location = new System.Drawing.Point(12, 12);
            this.grpLoopStats.Name = "grpLoopStats";
            this.grpLoopStats.Size = new System.Drawing.Size(355, 315);
            this.grpLoopStats.TabIndex = 0;
            this.grpLoopStats.TabStop = false;
            this.grpLoopStats.Text = "Loop Stats";
            // 
            // loopStats
            // 
            this.loopStats.Location = new System.Drawing.Point(6, 19);
            this.loopStats.Name = "loopStats";
            this.loopStats.Size = new System.Drawing.Size(343, 290);
            this.loopStats.TabIndex = 0;
            // 
            // grpMemory
            // 
            this.grpMemory.Controls.Add(this.memoryStats);
            this.grpMemory.Location = new System.Drawing.Point(373, 12);
            this.grpMemory.Name = "grpMemory";
            this.grpMemory.Size = new System.Drawing.Size(260, 232);
            this.grpMemory.TabIndex = 1;
            this.grpMemory.TabStop = false;
            this.grpMemory.Text = "Memory";
            // 
            // memoryStats
            // 
            this.memoryStats.Location = new System.Drawing.Point(6, 19);
            this.memoryStats.Name = "memoryStats";
            this.memoryStats.Size = new System.Drawing.Size(248, 207);
            this.memoryStats.TabIndex = 0;
            // 
            // ScoreboardTelemetryPopup
            // 
            this.ClientSize = new System.Drawing.Size(645, 339);
            this.Controls.Add(this.grpLoopStats);
            this.Controls.Add(this.grpMemory);
            this.MaximizeBox = false;
            this.Name = "ScoreboardTelemetryPopup";
            this.ShowIcon = false;
            this.Text = "Scoreboard Telemetry";
            this.grpLoopStats.ResumeLayout(false);
            this.grpMemory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLoopStats;
        private IxreNo.LoopStatsUserControl loopStats;
        private System.Windows.Forms.GroupBox grpMemory;
        private IxreNo.MemStatsUserControl memoryStats;
    }
}
