namespace vs.com.galretro.dds3.basic.maeclient
{
    partial class Form1
    {
        /// <summary>
        /// 必需的設計器變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tbPkgFilename = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_tbDownloadURL = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_tbMoreParams = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_tbExePath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_cbLoaderAsmName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cbCommand = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_tbModDotPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_btExe = new System.Windows.Forms.Button();
            this.m_cbIssued = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_ssInfo = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_btRecConn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.m_ssInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Package File :";
            // 
            // m_tbPkgFilename
            // 
            this.m_tbPkgFilename.Location = new System.Drawing.Point(114, 39);
            this.m_tbPkgFilename.Name = "m_tbPkgFilename";
            this.m_tbPkgFilename.Size = new System.Drawing.Size(436, 22);
            this.m_tbPkgFilename.TabIndex = 1;
            this.m_tbPkgFilename.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_tbPkgFilename_MouseDoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(26, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Download URL :";
            // 
            // m_tbDownloadURL
            // 
            this.m_tbDownloadURL.Location = new System.Drawing.Point(114, 69);
            this.m_tbDownloadURL.Name = "m_tbDownloadURL";
            this.m_tbDownloadURL.ReadOnly = true;
            this.m_tbDownloadURL.Size = new System.Drawing.Size(436, 22);
            this.m_tbDownloadURL.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_tbMoreParams);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.m_tbExePath);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.m_cbLoaderAsmName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.m_cbCommand);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_tbModDotPath);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(26, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(524, 186);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Command Part";
            // 
            // m_tbMoreParams
            // 
            this.m_tbMoreParams.Location = new System.Drawing.Point(144, 149);
            this.m_tbMoreParams.Name = "m_tbMoreParams";
            this.m_tbMoreParams.Size = new System.Drawing.Size(339, 22);
            this.m_tbMoreParams.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "Additioinal Parameters :";
            // 
            // m_tbExePath
            // 
            this.m_tbExePath.Location = new System.Drawing.Point(105, 88);
            this.m_tbExePath.Name = "m_tbExePath";
            this.m_tbExePath.Size = new System.Drawing.Size(111, 22);
            this.m_tbExePath.TabIndex = 7;
            this.m_tbExePath.Text = "./";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "Run Directory :";
            // 
            // m_cbLoaderAsmName
            // 
            this.m_cbLoaderAsmName.FormattingEnabled = true;
            this.m_cbLoaderAsmName.Items.AddRange(new object[] {
            "DDSCore"});
            this.m_cbLoaderAsmName.Location = new System.Drawing.Point(151, 118);
            this.m_cbLoaderAsmName.Name = "m_cbLoaderAsmName";
            this.m_cbLoaderAsmName.Size = new System.Drawing.Size(121, 20);
            this.m_cbLoaderAsmName.TabIndex = 5;
            this.m_cbLoaderAsmName.Text = "DDSCore";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "Loader Assembly Name :";
            // 
            // m_cbCommand
            // 
            this.m_cbCommand.FormattingEnabled = true;
            this.m_cbCommand.Items.AddRange(new object[] {
            "load",
            "shutdown",
            "tree"});
            this.m_cbCommand.Location = new System.Drawing.Point(87, 56);
            this.m_cbCommand.Name = "m_cbCommand";
            this.m_cbCommand.Size = new System.Drawing.Size(129, 20);
            this.m_cbCommand.TabIndex = 3;
            this.m_cbCommand.Text = "load";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "Command :";
            // 
            // m_tbModDotPath
            // 
            this.m_tbModDotPath.Location = new System.Drawing.Point(117, 25);
            this.m_tbModDotPath.Name = "m_tbModDotPath";
            this.m_tbModDotPath.Size = new System.Drawing.Size(140, 22);
            this.m_tbModDotPath.TabIndex = 1;
            this.m_tbModDotPath.Text = ".";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Module DotPath :";
            // 
            // m_btExe
            // 
            this.m_btExe.Enabled = false;
            this.m_btExe.Location = new System.Drawing.Point(475, 284);
            this.m_btExe.Name = "m_btExe";
            this.m_btExe.Size = new System.Drawing.Size(75, 21);
            this.m_btExe.TabIndex = 5;
            this.m_btExe.Text = "執行";
            this.m_btExe.UseVisualStyleBackColor = true;
            this.m_btExe.Click += new System.EventHandler(this.m_btExe_Click);
            // 
            // m_cbIssued
            // 
            this.m_cbIssued.FormattingEnabled = true;
            this.m_cbIssued.Location = new System.Drawing.Point(429, 6);
            this.m_cbIssued.Name = "m_cbIssued";
            this.m_cbIssued.Size = new System.Drawing.Size(121, 20);
            this.m_cbIssued.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(355, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "Issued Task :";
            // 
            // m_ssInfo
            // 
            this.m_ssInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.m_ssInfo.Location = new System.Drawing.Point(0, 311);
            this.m_ssInfo.Name = "m_ssInfo";
            this.m_ssInfo.Size = new System.Drawing.Size(577, 22);
            this.m_ssInfo.TabIndex = 8;
            this.m_ssInfo.Text = "sdafsfdasd";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabel1.Text = "(未更新...)";
            // 
            // m_btRecConn
            // 
            this.m_btRecConn.Location = new System.Drawing.Point(26, 6);
            this.m_btRecConn.Name = "m_btRecConn";
            this.m_btRecConn.Size = new System.Drawing.Size(75, 21);
            this.m_btRecConn.TabIndex = 9;
            this.m_btRecConn.Text = "重置";
            this.m_btRecConn.UseVisualStyleBackColor = true;
            this.m_btRecConn.Click += new System.EventHandler(this.m_btRecConn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 333);
            this.Controls.Add(this.m_btRecConn);
            this.Controls.Add(this.m_ssInfo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.m_cbIssued);
            this.Controls.Add(this.m_btExe);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_tbDownloadURL);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_tbPkgFilename);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(100, 100);
            this.Name = "Form1";
            this.Text = "MAE Client";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_ssInfo.ResumeLayout(false);
            this.m_ssInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_tbPkgFilename;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_tbDownloadURL;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox m_cbCommand;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_tbModDotPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox m_cbLoaderAsmName;
        private System.Windows.Forms.TextBox m_tbExePath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_tbMoreParams;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button m_btExe;
        private System.Windows.Forms.ComboBox m_cbIssued;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.StatusStrip m_ssInfo;
        private System.Windows.Forms.Button m_btRecConn;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
