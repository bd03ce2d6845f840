namespace IxreNo
{
    partial class MemStatsUserControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHeapSize;
        private System.Windows.Forms.TextBox txtFreeSpace;
        private System.Windows.Forms.TextBox txtMinFreeSpace;
        private System.Windows.Forms.TextBox txtGetBufCalls;
        private System.Windows.Forms.TextBox txtReleaseBufCalls;
        

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHeapSize = new System.Windows.Forms.TextBox();
            this.txtFreeSpace = new System.Windows.Forms.TextBox();
            this.txtMinFreeSpace = new System.Windows.Forms.TextBox();
            this.txtGetBufCalls = new System.Windows.Forms.TextBox();
            this.txtReleaseBufCalls = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Heap Size";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(53, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Free Space";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Min Free Space";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Get Buf Calls";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Release Buf Calls";
            // 
            // txtHeapSize
            // 
            this.txtHeapSize.Location = new System.Drawing.Point(121, 21);
            this.txtHeapSize.Name = "txtHeapSize";
            this.txtHeapSize.Size = new System.Drawing.Size(100, 20);
            this.txtHeapSize.TabIndex = 5;
            // 
            // txtFreeSpace
            // 
            this.txtFreeSpace.Location = new System.Drawing.Point(121, 56);
            this.txtFreeSpace.Name = "txtFreeSpace";
            this.txtFreeSpace.Size = new System.Drawing.Size(100, 20);
            this.txtFreeSpace.TabIndex = 6;
            // 
            // txtMinFreeSpace
            // 
            this.txtMinFreeSpace.Location = new System.Drawing.Point(121, 91);
            this.txtMinFreeSpace.Name = "txtMinFreeSpace";
            this.txtMinFreeSpace.Size = new System.Drawing.Size(100, 20);
            this.txtMinFreeSpace.TabIndex = 7;
            // 
            // txtGetBufCalls
            // 
            this.txtGetBufCalls.Location = new System.Drawing.Point(121, 126);
            this.txtGetBufCalls.Name = "txtGetBufCalls";
            this.txtGetBufCalls.Size = new System.Drawing.Size(100, 20);
            this.txtGetBufCalls.TabIndex = 8;
            // 
            // txtReleaseBufCalls
            // 
            this.txtReleaseBufCalls.Location = new System.Drawing.Point(121, 161);
            this.txtReleaseBufCalls.Name = "txtReleaseBufCalls";
            this.txtReleaseBufCalls.Size = new System.Drawing.Size(100, 20);
            this.txtReleaseBufCalls.TabIndex = 9;
            // 
            // MemStatsUserControl
            // 
            this.Controls.Add(this.txtReleaseBufCalls);
            this.Controls.Add(this.txtGetBufCalls);
            this.Controls.Add(this.txtMinFreeSpace);
            this.Controls.Add(this.txtFreeSpace);
            this.Controls.Add(this.txtHeapSize);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "MemStatsUserControl";
            this.Size = new System.Drawing.Size(248, 207);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
