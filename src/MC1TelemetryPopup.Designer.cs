namespace IxreNo
{
    internal partial class MC1TelemetryPopup
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpCore0 = new System.Windows.Forms.GroupBox();
            this.core0LoopStats = new IxreNo.LoopStatsUserControl();
            this.grpCore1 = new System.Windows.Forms.GroupBox();
            this.core1LoopStats = new IxreNo.LoopStatsUserControl();
            this.grpMemory = new System.Windows.Forms.GroupBox();
            this.memoryStats = new IxreNo.MemStatsUserControl();
            this.grpCore0.SuspendLayout();
            this.grpCore1.SuspendLayout();
            this.grpMemory.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCore0
            // 
            this.grpCore0.Controls.Add(this.core0LoopStats);
            this.grpCore0.Location = new System.Drawing.Point(12, 12);
            this.grpCore0.Name = "grpCore0";
            this.grpCore0.Size = new System.Drawing.Size(355, 315);
            this.grpCore0.TabIndex = 0;
            this.grpCore0.TabStop = false;
            this.grpCore0.Text = "Core 0 Loop Stats";
            // 
            // core0LoopStats
            // 
            this.core0LoopStats.Location = new System.Drawing.Point(6, 19);
            this.core0LoopStats.Name = "core0LoopStats";
            this.core0LoopStats.Size = new System.Drawing.Size(343, 290);
            this.core0LoopStats.TabIndex = 0;
            // 
            // grpCore1
            // 
            this.grpCore1.Controls.Add(this.core1LoopStats);
            this.grpCore1.Location = new System.Drawing.Point(373, 12);
            this.grpCore1.Name = "grpCore1";
            this.grpCore1.Size = new System.Drawing.Size(355, 315);
            this.grpCore1.TabIndex = 1;
            this.grpCore1.TabStop = false;
            this.grpCore1.Text = "Core 1 Loop Stats";
            // 
            // core1LoopStats
            // 
            this.core1LoopStats.Location = new System.Drawing.Point(6, 19);
            this.core1LoopStats.Name = "core1LoopStats";
            this.core1LoopStats.Size = new System.Drawing.Size(343, 290);
            this.core1LoopStats.TabIndex = 0;
            // 
            // grpMemory
            // 
            this.grpMemory.Controls.Add(this.memoryStats);
            this.grpMemory.Location = new System.Drawing.Point(734, 12);
            this.grpMemory.Name = "grpMemory";
            this.grpMemory.Size = new System.Drawing.Size(260, 232);
            this.grpMemory.TabIndex = 2;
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
            // MC1TelemetryPopup
            // 
            this.ClientSize = new System.Drawing.Size(1006, 339);
            this.Controls.Add(this.grpCore0);
            this.Controls.Add(this.grpCore1);
            this.Controls.Add(this.grpMemory);
            this.MaximizeBox = false;
            this.Name = "MC1TelemetryPopup";
            this.ShowIcon = false;
            this.Text = "MC1 Telemetry";
            this.grpCore0.ResumeLayout(false);
            this.grpCore1.ResumeLayout(false);
            this.grpMemory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCore0;
        private IxreNo.LoopStatsUserControl core0LoopStats;
        private System.Windows.Forms.GroupBox grpCore1;
        private IxreNo.LoopStatsUserControl core1LoopStats;
        private System.Windows.Forms.GroupBox grpMemory;
        private IxreNo.MemStatsUserControl memoryStats;
    }
}
