namespace IxreNo
{
    partial class LoopStatsUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbxHistory = new System.Windows.Forms.ListBox();
            this.txtFirstSec = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSum = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLongestPass = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLastPass = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLastSecond = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbxHistory
            // 
            this.lbxHistory.FormattingEnabled = true;
            this.lbxHistory.Location = new System.Drawing.Point(205, 56);
            this.lbxHistory.Name = "lbxHistory";
            this.lbxHistory.Size = new System.Drawing.Size(120, 199);
            this.lbxHistory.TabIndex = 37;
            // 
            // txtFirstSec
            // 
            this.txtFirstSec.Location = new System.Drawing.Point(99, 239);
            this.txtFirstSec.Name = "txtFirstSec";
            this.txtFirstSec.Size = new System.Drawing.Size(100, 20);
            this.txtFirstSec.TabIndex = 36;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(40, 242);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 35;
            this.label10.Text = "First Sec";
            // 
            // txtSum
            // 
            this.txtSum.Location = new System.Drawing.Point(99, 213);
            this.txtSum.Name = "txtSum";
            this.txtSum.Size = new System.Drawing.Size(100, 20);
            this.txtSum.TabIndex = 34;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(60, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "Sum";
            // 
            // txtIndex
            // 
            this.txtIndex.Location = new System.Drawing.Point(99, 187);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(100, 20);
            this.txtIndex.TabIndex = 32;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(55, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "Index";
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(99, 161);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(100, 20);
            this.txtMin.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(64, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Min";
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(99, 135);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(100, 20);
            this.txtMax.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(61, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Max";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(99, 109);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(100, 20);
            this.txtCount.TabIndex = 26;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(53, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Count";
            // 
            // txtLongestPass
            // 
            this.txtLongestPass.Location = new System.Drawing.Point(99, 86);
            this.txtLongestPass.Name = "txtLongestPass";
            this.txtLongestPass.Size = new System.Drawing.Size(100, 20);
            this.txtLongestPass.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Longest Pass";
            // 
            // txtLastPass
            // 
            this.txtLastPass.Location = new System.Drawing.Point(99, 57);
            this.txtLastPass.Name = "txtLastPass";
            this.txtLastPass.Size = new System.Drawing.Size(100, 20);
            this.txtLastPass.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Last Pass";
            // 
            // txtLastSecond
            // 
            this.txtLastSecond.Location = new System.Drawing.Point(99, 31);
            this.txtLastSecond.Name = "txtLastSecond";
            this.txtLastSecond.Size = new System.Drawing.Size(100, 20);
            this.txtLastSecond.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Last Second";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(246, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 38;
            this.label9.Text = "History";
            // 
            // LoopStatsUserControl
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbxHistory);
            this.Controls.Add(this.txtFirstSec);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtSum);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtIndex);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtLongestPass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtLastPass);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLastSecond);
            this.Controls.Add(this.label1);
            this.Name = "LoopStatsUserControl";
            this.Size = new System.Drawing.Size(343, 290);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lbxHistory;
        private System.Windows.Forms.TextBox txtFirstSec;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtLongestPass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLastPass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLastSecond;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
    }
}
