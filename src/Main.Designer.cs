namespace UHF_Reader
{
    partial class Main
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
            this.components = new System.ComponentModel.Container();
            this.DataGVTags = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtSave = new System.Windows.Forms.Button();
            this.BtClear = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.TbTagCnt = new System.Windows.Forms.TextBox();
            this.BtBase = new System.Windows.Forms.Button();
            this.BtWriteEPC = new System.Windows.Forms.Button();
            this.TbData = new System.Windows.Forms.TextBox();
            this.BtConfigure = new System.Windows.Forms.Button();
            this.BtReadTid = new System.Windows.Forms.Button();
            this.BtWriteData = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CbCom = new System.Windows.Forms.ComboBox();
            this.BtConnect = new System.Windows.Forms.Button();
            this.BtInventory = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.CbQ = new System.Windows.Forms.ComboBox();
            this.BtReadUser = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.TbUii = new System.Windows.Forms.TextBox();
            this.RbHex = new System.Windows.Forms.RadioButton();
            this.RbHanzi = new System.Windows.Forms.RadioButton();
            this.ChkBox_withuii = new System.Windows.Forms.CheckBox();
            this.TbShow = new System.Windows.Forms.TextBox();
            this.Col_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Uii = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_UiiLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Tid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TidLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_UserLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Err = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Cnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Hanzi = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DataGVTags)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGVTags
            // 
            this.DataGVTags.AllowUserToAddRows = false;
            this.DataGVTags.BackgroundColor = System.Drawing.SystemColors.ButtonShadow;
            this.DataGVTags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGVTags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Index,
            this.Col_Type,
            this.Col_Uii,
            this.Col_UiiLen,
            this.Col_Tid,
            this.Col_TidLen,
            this.Col_User,
            this.Col_UserLen,
            this.Col_Err,
            this.Col_Cnt,
            this.Col_Hanzi});
            this.DataGVTags.Location = new System.Drawing.Point(12, 12);
            this.DataGVTags.Name = "DataGVTags";
            this.DataGVTags.RowHeadersVisible = false;
            this.DataGVTags.RowTemplate.Height = 23;
            this.DataGVTags.Size = new System.Drawing.Size(734, 567);
            this.DataGVTags.TabIndex = 0;
            this.DataGVTags.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGVTags_CellClick);
            this.DataGVTags.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGVTags_CellContentClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TbShow);
            this.groupBox1.Controls.Add(this.RbHanzi);
            this.groupBox1.Controls.Add(this.RbHex);
            this.groupBox1.Controls.Add(this.TbUii);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.CbQ);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.BtSave);
            this.groupBox1.Controls.Add(this.BtClear);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TbTagCnt);
            this.groupBox1.Controls.Add(this.BtBase);
            this.groupBox1.Controls.Add(this.BtWriteEPC);
            this.groupBox1.Controls.Add(this.TbData);
            this.groupBox1.Controls.Add(this.BtConfigure);
            this.groupBox1.Controls.Add(this.BtReadUser);
            this.groupBox1.Controls.Add(this.BtReadTid);
            this.groupBox1.Controls.Add(this.BtWriteData);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CbCom);
            this.groupBox1.Controls.Add(this.BtConnect);
            this.groupBox1.Controls.Add(this.BtInventory);
            this.groupBox1.Location = new System.Drawing.Point(752, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(254, 567);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本操作";
            // 
            // BtSave
            // 
            this.BtSave.Location = new System.Drawing.Point(138, 391);
            this.BtSave.Name = "BtSave";
            this.BtSave.Size = new System.Drawing.Size(75, 23);
            this.BtSave.TabIndex = 13;
            this.BtSave.Text = "保存记录";
            this.BtSave.UseVisualStyleBackColor = true;
            this.BtSave.Click += new System.EventHandler(this.BtSave_Click);
            // 
            // BtClear
            // 
            this.BtClear.Location = new System.Drawing.Point(36, 391);
            this.BtClear.Name = "BtClear";
            this.BtClear.Size = new System.Drawing.Size(75, 23);
            this.BtClear.TabIndex = 12;
            this.BtClear.Text = "清空";
            this.BtClear.UseVisualStyleBackColor = true;
            this.BtClear.Click += new System.EventHandler(this.BtClear_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(1, 437);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 37);
            this.label2.TabIndex = 11;
            this.label2.Text = "数量";
            // 
            // TbTagCnt
            // 
            this.TbTagCnt.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TbTagCnt.ForeColor = System.Drawing.Color.Green;
            this.TbTagCnt.Location = new System.Drawing.Point(100, 428);
            this.TbTagCnt.Multiline = true;
            this.TbTagCnt.Name = "TbTagCnt";
            this.TbTagCnt.Size = new System.Drawing.Size(143, 55);
            this.TbTagCnt.TabIndex = 10;
            this.TbTagCnt.Text = "0";
            // 
            // BtBase
            // 
            this.BtBase.Location = new System.Drawing.Point(138, 346);
            this.BtBase.Name = "BtBase";
            this.BtBase.Size = new System.Drawing.Size(75, 23);
            this.BtBase.TabIndex = 9;
            this.BtBase.Text = "版本信息";
            this.BtBase.UseVisualStyleBackColor = true;
            this.BtBase.Click += new System.EventHandler(this.BtBase_Click);
            // 
            // BtWriteEPC
            // 
            this.BtWriteEPC.Location = new System.Drawing.Point(36, 302);
            this.BtWriteEPC.Name = "BtWriteEPC";
            this.BtWriteEPC.Size = new System.Drawing.Size(75, 23);
            this.BtWriteEPC.TabIndex = 8;
            this.BtWriteEPC.Text = "更改EPC";
            this.BtWriteEPC.UseVisualStyleBackColor = true;
            this.BtWriteEPC.Click += new System.EventHandler(this.BtWriteEPC_Click);
            // 
            // TbData
            // 
            this.TbData.Location = new System.Drawing.Point(6, 172);
            this.TbData.Multiline = true;
            this.TbData.Name = "TbData";
            this.TbData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbData.Size = new System.Drawing.Size(242, 93);
            this.TbData.TabIndex = 7;
            this.TbData.TextChanged += new System.EventHandler(this.TbData_TextChanged);
            this.TbData.Leave += new System.EventHandler(this.TbData_Leave);
            this.TbData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbData_KeyPress);
            // 
            // BtConfigure
            // 
            this.BtConfigure.Location = new System.Drawing.Point(36, 346);
            this.BtConfigure.Name = "BtConfigure";
            this.BtConfigure.Size = new System.Drawing.Size(75, 23);
            this.BtConfigure.TabIndex = 6;
            this.BtConfigure.Text = "参数配置";
            this.BtConfigure.UseVisualStyleBackColor = true;
            this.BtConfigure.Click += new System.EventHandler(this.BtConfigure_Click);
            // 
            // BtReadTid
            // 
            this.BtReadTid.Location = new System.Drawing.Point(36, 131);
            this.BtReadTid.Name = "BtReadTid";
            this.BtReadTid.Size = new System.Drawing.Size(75, 23);
            this.BtReadTid.TabIndex = 5;
            this.BtReadTid.Text = "读取TID";
            this.BtReadTid.UseVisualStyleBackColor = true;
            this.BtReadTid.Click += new System.EventHandler(this.BtReadTid_Click);
            // 
            // BtWriteData
            // 
            this.BtWriteData.Location = new System.Drawing.Point(138, 302);
            this.BtWriteData.Name = "BtWriteData";
            this.BtWriteData.Size = new System.Drawing.Size(75, 23);
            this.BtWriteData.TabIndex = 4;
            this.BtWriteData.Text = "写入USER";
            this.BtWriteData.UseVisualStyleBackColor = true;
            this.BtWriteData.Click += new System.EventHandler(this.BtWriteData_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "COM";
            // 
            // CbCom
            // 
            this.CbCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbCom.FormattingEnabled = true;
            this.CbCom.Location = new System.Drawing.Point(35, 24);
            this.CbCom.Name = "CbCom";
            this.CbCom.Size = new System.Drawing.Size(76, 20);
            this.CbCom.TabIndex = 2;
            // 
            // BtConnect
            // 
            this.BtConnect.Location = new System.Drawing.Point(138, 24);
            this.BtConnect.Name = "BtConnect";
            this.BtConnect.Size = new System.Drawing.Size(75, 23);
            this.BtConnect.TabIndex = 1;
            this.BtConnect.Text = "连接";
            this.BtConnect.UseVisualStyleBackColor = true;
            this.BtConnect.Click += new System.EventHandler(this.BtConnect_Click);
            // 
            // BtInventory
            // 
            this.BtInventory.Location = new System.Drawing.Point(138, 61);
            this.BtInventory.Name = "BtInventory";
            this.BtInventory.Size = new System.Drawing.Size(75, 23);
            this.BtInventory.TabIndex = 0;
            this.BtInventory.Text = "盘点标签";
            this.BtInventory.UseVisualStyleBackColor = true;
            this.BtInventory.Click += new System.EventHandler(this.BtInventory_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "Q";
            // 
            // CbQ
            // 
            this.CbQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbQ.FormattingEnabled = true;
            this.CbQ.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.CbQ.Location = new System.Drawing.Point(36, 62);
            this.CbQ.Name = "CbQ";
            this.CbQ.Size = new System.Drawing.Size(75, 20);
            this.CbQ.TabIndex = 15;
            // 
            // BtReadUser
            // 
            this.BtReadUser.Location = new System.Drawing.Point(138, 131);
            this.BtReadUser.Name = "BtReadUser";
            this.BtReadUser.Size = new System.Drawing.Size(75, 23);
            this.BtReadUser.TabIndex = 5;
            this.BtReadUser.Text = "读取USER";
            this.BtReadUser.UseVisualStyleBackColor = true;
            this.BtReadUser.Click += new System.EventHandler(this.BtReadUser_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "UII";
            // 
            // TbUii
            // 
            this.TbUii.Location = new System.Drawing.Point(36, 96);
            this.TbUii.Name = "TbUii";
            this.TbUii.Size = new System.Drawing.Size(177, 21);
            this.TbUii.TabIndex = 17;
            // 
            // RbHex
            // 
            this.RbHex.AutoSize = true;
            this.RbHex.Checked = true;
            this.RbHex.Location = new System.Drawing.Point(70, 272);
            this.RbHex.Name = "RbHex";
            this.RbHex.Size = new System.Drawing.Size(41, 16);
            this.RbHex.TabIndex = 18;
            this.RbHex.TabStop = true;
            this.RbHex.Text = "HEX";
            this.RbHex.UseVisualStyleBackColor = true;
            this.RbHex.CheckedChanged += new System.EventHandler(this.RbHex_CheckedChanged);
            // 
            // RbHanzi
            // 
            this.RbHanzi.AutoSize = true;
            this.RbHanzi.Location = new System.Drawing.Point(138, 272);
            this.RbHanzi.Name = "RbHanzi";
            this.RbHanzi.Size = new System.Drawing.Size(47, 16);
            this.RbHanzi.TabIndex = 18;
            this.RbHanzi.Text = "汉字";
            this.RbHanzi.UseVisualStyleBackColor = true;
            this.RbHanzi.CheckedChanged += new System.EventHandler(this.RbHanzi_CheckedChanged);
            // 
            // ChkBox_withuii
            // 
            this.ChkBox_withuii.AutoSize = true;
            this.ChkBox_withuii.Location = new System.Drawing.Point(971, 113);
            this.ChkBox_withuii.Name = "ChkBox_withuii";
            this.ChkBox_withuii.Size = new System.Drawing.Size(15, 14);
            this.ChkBox_withuii.TabIndex = 19;
            this.ChkBox_withuii.UseVisualStyleBackColor = true;
            this.ChkBox_withuii.CheckedChanged += new System.EventHandler(this.ChkBox_withuii_CheckedChanged);
            // 
            // TbShow
            // 
            this.TbShow.Location = new System.Drawing.Point(8, 489);
            this.TbShow.Multiline = true;
            this.TbShow.Name = "TbShow";
            this.TbShow.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbShow.Size = new System.Drawing.Size(235, 72);
            this.TbShow.TabIndex = 19;
            // 
            // Col_Index
            // 
            this.Col_Index.HeaderText = "#";
            this.Col_Index.Name = "Col_Index";
            this.Col_Index.Width = 40;
            // 
            // Col_Type
            // 
            this.Col_Type.HeaderText = "Type";
            this.Col_Type.Name = "Col_Type";
            this.Col_Type.Width = 40;
            // 
            // Col_Uii
            // 
            this.Col_Uii.HeaderText = "UII";
            this.Col_Uii.Name = "Col_Uii";
            this.Col_Uii.Width = 125;
            // 
            // Col_UiiLen
            // 
            this.Col_UiiLen.HeaderText = "Length";
            this.Col_UiiLen.Name = "Col_UiiLen";
            this.Col_UiiLen.Width = 45;
            // 
            // Col_Tid
            // 
            this.Col_Tid.HeaderText = "TID";
            this.Col_Tid.Name = "Col_Tid";
            this.Col_Tid.Width = 125;
            // 
            // Col_TidLen
            // 
            this.Col_TidLen.HeaderText = "Length";
            this.Col_TidLen.Name = "Col_TidLen";
            this.Col_TidLen.Width = 45;
            // 
            // Col_User
            // 
            this.Col_User.HeaderText = "USER";
            this.Col_User.Name = "Col_User";
            this.Col_User.Width = 125;
            // 
            // Col_UserLen
            // 
            this.Col_UserLen.HeaderText = "Length";
            this.Col_UserLen.Name = "Col_UserLen";
            this.Col_UserLen.Width = 45;
            // 
            // Col_Err
            // 
            this.Col_Err.HeaderText = "ErrCode";
            this.Col_Err.Name = "Col_Err";
            this.Col_Err.Width = 50;
            // 
            // Col_Cnt
            // 
            this.Col_Cnt.HeaderText = "Count";
            this.Col_Cnt.Name = "Col_Cnt";
            this.Col_Cnt.Width = 45;
            // 
            // Col_Hanzi
            // 
            this.Col_Hanzi.HeaderText = "汉字";
            this.Col_Hanzi.Name = "Col_Hanzi";
            this.Col_Hanzi.Width = 40;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 591);
            this.Controls.Add(this.ChkBox_withuii);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.DataGVTags);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发卡器演示软件 V1.0.0";
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGVTags)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtSave;
        private System.Windows.Forms.Button BtClear;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox TbTagCnt;
        private System.Windows.Forms.Button BtBase;
        private System.Windows.Forms.Button BtWriteEPC;
        private System.Windows.Forms.TextBox TbData;
        private System.Windows.Forms.Button BtConfigure;
        private System.Windows.Forms.Button BtReadTid;
        private System.Windows.Forms.Button BtWriteData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CbCom;
        private System.Windows.Forms.Button BtConnect;
        private System.Windows.Forms.Button BtInventory;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.DataGridView DataGVTags;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CbQ;
        private System.Windows.Forms.Button BtReadUser;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TbUii;
        private System.Windows.Forms.RadioButton RbHanzi;
        private System.Windows.Forms.RadioButton RbHex;
        private System.Windows.Forms.CheckBox ChkBox_withuii;
        private System.Windows.Forms.TextBox TbShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Uii;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_UiiLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Tid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TidLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_User;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_UserLen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Err;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Cnt;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Col_Hanzi;
    }
}
