namespace UHF_Reader
{
    partial class Settings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.NudPower = new System.Windows.Forms.NumericUpDown();
            this.BtGetPower = new System.Windows.Forms.Button();
            this.BtSetPower = new System.Windows.Forms.Button();
            this.LbShow = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NudPower)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "输出功率(dBm)";
            // 
            // NudPower
            // 
            this.NudPower.Location = new System.Drawing.Point(101, 18);
            this.NudPower.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.NudPower.Name = "NudPower";
            this.NudPower.Size = new System.Drawing.Size(60, 21);
            this.NudPower.TabIndex = 1;
            // 
            // BtGetPower
            // 
            this.BtGetPower.Location = new System.Drawing.Point(14, 54);
            this.BtGetPower.Name = "BtGetPower";
            this.BtGetPower.Size = new System.Drawing.Size(75, 23);
            this.BtGetPower.TabIndex = 2;
            this.BtGetPower.Text = "读取";
            this.BtGetPower.UseVisualStyleBackColor = true;
            this.BtGetPower.Click += new System.EventHandler(this.BtGetPower_Click);
            // 
            // BtSetPower
            // 
            this.BtSetPower.Location = new System.Drawing.Point(101, 54);
            this.BtSetPower.Name = "BtSetPower";
            this.BtSetPower.Size = new System.Drawing.Size(75, 23);
            this.BtSetPower.TabIndex = 3;
            this.BtSetPower.Text = "设置";
            this.BtSetPower.UseVisualStyleBackColor = true;
            this.BtSetPower.Click += new System.EventHandler(this.BtSetPower_Click);
            // 
            // LbShow
            // 
            this.LbShow.AutoSize = true;
            this.LbShow.Location = new System.Drawing.Point(12, 92);
            this.LbShow.Name = "LbShow";
            this.LbShow.Size = new System.Drawing.Size(0, 12);
            this.LbShow.TabIndex = 4;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 117);
            this.Controls.Add(this.LbShow);
            this.Controls.Add(this.BtSetPower);
            this.Controls.Add(this.BtGetPower);
            this.Controls.Add(this.NudPower);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数配置";
            ((System.ComponentModel.ISupportInitialize)(this.NudPower)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown NudPower;
        private System.Windows.Forms.Button BtGetPower;
        private System.Windows.Forms.Button BtSetPower;
        private System.Windows.Forms.Label LbShow;
    }
}
