namespace ActionCS
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btSend = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ckReqDocument = new System.Windows.Forms.CheckBox();
            this.ckReqMessage = new System.Windows.Forms.CheckBox();
            this.nuDocNum = new System.Windows.Forms.NumericUpDown();
            this.nuToolNum = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txMessage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txMemo = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.meSave = new System.Windows.Forms.ToolStripMenuItem();
            this.meSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.meInsFolderOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.meInsFolderOpenExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.meExit = new System.Windows.Forms.ToolStripMenuItem();
            this.環境KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meConfigSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.meSupportWebPage = new System.Windows.Forms.ToolStripMenuItem();
            this.txHostName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nuPortNum = new System.Windows.Forms.NumericUpDown();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.raSendSelect1 = new System.Windows.Forms.RadioButton();
            this.raSendSelect2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nuDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuToolNum)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuPortNum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSend
            // 
            this.btSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSend.Location = new System.Drawing.Point(204, 152);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(75, 23);
            this.btSend.TabIndex = 9;
            this.btSend.Text = "送信";
            this.btSend.UseVisualStyleBackColor = true;
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "送信先機器名";
            // 
            // ckReqDocument
            // 
            this.ckReqDocument.AutoSize = true;
            this.ckReqDocument.Location = new System.Drawing.Point(8, 104);
            this.ckReqDocument.Name = "ckReqDocument";
            this.ckReqDocument.Size = new System.Drawing.Size(152, 16);
            this.ckReqDocument.TabIndex = 3;
            this.ckReqDocument.Text = "ドキュメント起動を要求する";
            this.ckReqDocument.UseVisualStyleBackColor = true;
            this.ckReqDocument.CheckedChanged += new System.EventHandler(this.ckReqDocument_CheckedChanged);
            // 
            // ckReqMessage
            // 
            this.ckReqMessage.AutoSize = true;
            this.ckReqMessage.Location = new System.Drawing.Point(8, 156);
            this.ckReqMessage.Name = "ckReqMessage";
            this.ckReqMessage.Size = new System.Drawing.Size(145, 16);
            this.ckReqMessage.TabIndex = 6;
            this.ckReqMessage.Text = "メッセージ表示を要求する";
            this.ckReqMessage.UseVisualStyleBackColor = true;
            this.ckReqMessage.CheckedChanged += new System.EventHandler(this.ckReqMessage_CheckedChanged);
            // 
            // nuDocNum
            // 
            this.nuDocNum.Location = new System.Drawing.Point(92, 124);
            this.nuDocNum.Maximum = new decimal(new int[] {
            3999,
            0,
            0,
            0});
            this.nuDocNum.Name = "nuDocNum";
            this.nuDocNum.Size = new System.Drawing.Size(88, 19);
            this.nuDocNum.TabIndex = 4;
            this.nuDocNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nuDocNum.ValueChanged += new System.EventHandler(this.nuDocNum_ValueChanged);
            // 
            // nuToolNum
            // 
            this.nuToolNum.Location = new System.Drawing.Point(280, 124);
            this.nuToolNum.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nuToolNum.Name = "nuToolNum";
            this.nuToolNum.Size = new System.Drawing.Size(44, 19);
            this.nuToolNum.TabIndex = 5;
            this.nuToolNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nuToolNum.ValueChanged += new System.EventHandler(this.nuToolNum_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "ドキュメント番号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(212, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "ツール番号";
            // 
            // txMessage
            // 
            this.txMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMessage.Location = new System.Drawing.Point(56, 180);
            this.txMessage.Multiline = true;
            this.txMessage.Name = "txMessage";
            this.txMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txMessage.Size = new System.Drawing.Size(304, 44);
            this.txMessage.TabIndex = 7;
            this.txMessage.TextChanged += new System.EventHandler(this.txMessage_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "メッセージ";
            // 
            // txMemo
            // 
            this.txMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMemo.Location = new System.Drawing.Point(56, 228);
            this.txMemo.Multiline = true;
            this.txMemo.Name = "txMemo";
            this.txMemo.Size = new System.Drawing.Size(304, 44);
            this.txMemo.TabIndex = 8;
            this.txMemo.TextChanged += new System.EventHandler(this.txMemo_TextChanged);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(284, 152);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "終了";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 232);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "覚書";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.環境KToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(372, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meOpen,
            this.meSave,
            this.meSaveAs,
            this.meInsFolderOpen,
            this.meInsFolderOpenExit,
            this.toolStripSeparator1,
            this.meExit});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // meOpen
            // 
            this.meOpen.Name = "meOpen";
            this.meOpen.Size = new System.Drawing.Size(241, 22);
            this.meOpen.Text = "定義ファイルを開く(&O)";
            this.meOpen.Click += new System.EventHandler(this.meOpen_Click);
            // 
            // meSave
            // 
            this.meSave.Name = "meSave";
            this.meSave.Size = new System.Drawing.Size(241, 22);
            this.meSave.Text = "定義ファイルの上書き保存(&S)";
            this.meSave.Click += new System.EventHandler(this.meSave_Click);
            // 
            // meSaveAs
            // 
            this.meSaveAs.Name = "meSaveAs";
            this.meSaveAs.Size = new System.Drawing.Size(241, 22);
            this.meSaveAs.Text = "定義ファイルの別名保存(&A)";
            this.meSaveAs.Click += new System.EventHandler(this.meSaveAs_Click);
            // 
            // meInsFolderOpen
            // 
            this.meInsFolderOpen.Name = "meInsFolderOpen";
            this.meInsFolderOpen.Size = new System.Drawing.Size(241, 22);
            this.meInsFolderOpen.Text = "インストール先フォルダを開く(&I)";
            this.meInsFolderOpen.Click += new System.EventHandler(this.meInsFolderOpen_Click);
            // 
            // meInsFolderOpenExit
            // 
            this.meInsFolderOpenExit.Name = "meInsFolderOpenExit";
            this.meInsFolderOpenExit.Size = new System.Drawing.Size(241, 22);
            this.meInsFolderOpenExit.Text = "インストール先フォルダを開き終了(&Z)";
            this.meInsFolderOpenExit.Click += new System.EventHandler(this.meInsFolderOpenExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(238, 6);
            // 
            // meExit
            // 
            this.meExit.Name = "meExit";
            this.meExit.Size = new System.Drawing.Size(241, 22);
            this.meExit.Text = "終了(&X)";
            this.meExit.Click += new System.EventHandler(this.meExit_Click);
            // 
            // 環境KToolStripMenuItem
            // 
            this.環境KToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meConfigSetup});
            this.環境KToolStripMenuItem.Name = "環境KToolStripMenuItem";
            this.環境KToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.環境KToolStripMenuItem.Text = "環境(&K)";
            // 
            // meConfigSetup
            // 
            this.meConfigSetup.Name = "meConfigSetup";
            this.meConfigSetup.Size = new System.Drawing.Size(133, 22);
            this.meConfigSetup.Text = "環境設定(&K)";
            this.meConfigSetup.Click += new System.EventHandler(this.meConfigSetup_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meVersion,
            this.meSupportWebPage});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // meVersion
            // 
            this.meVersion.Name = "meVersion";
            this.meVersion.Size = new System.Drawing.Size(174, 22);
            this.meVersion.Text = "バージョン情報(&A)";
            this.meVersion.Click += new System.EventHandler(this.meVersion_Click);
            // 
            // meSupportWebPage
            // 
            this.meSupportWebPage.Name = "meSupportWebPage";
            this.meSupportWebPage.Size = new System.Drawing.Size(174, 22);
            this.meSupportWebPage.Text = "サポートWebページ(&S)";
            this.meSupportWebPage.Click += new System.EventHandler(this.meSupportWebPage_Click);
            // 
            // txHostName
            // 
            this.txHostName.Location = new System.Drawing.Point(88, 76);
            this.txHostName.Name = "txHostName";
            this.txHostName.Size = new System.Drawing.Size(128, 19);
            this.txHostName.TabIndex = 1;
            this.txHostName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txHostName.TextChanged += new System.EventHandler(this.txHostName_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(220, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "ポート番号";
            // 
            // nuPortNum
            // 
            this.nuPortNum.Location = new System.Drawing.Point(280, 76);
            this.nuPortNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nuPortNum.Name = "nuPortNum";
            this.nuPortNum.Size = new System.Drawing.Size(80, 19);
            this.nuPortNum.TabIndex = 2;
            this.nuPortNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nuPortNum.ValueChanged += new System.EventHandler(this.nuPortNum_ValueChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // raSendSelect1
            // 
            this.raSendSelect1.AutoSize = true;
            this.raSendSelect1.Location = new System.Drawing.Point(16, 16);
            this.raSendSelect1.Name = "raSendSelect1";
            this.raSendSelect1.Size = new System.Drawing.Size(81, 16);
            this.raSendSelect1.TabIndex = 0;
            this.raSendSelect1.Text = "1:AlarmAcc";
            this.raSendSelect1.UseVisualStyleBackColor = true;
            this.raSendSelect1.Click += new System.EventHandler(this.raSendSelect1_Click);
            // 
            // raSendSelect2
            // 
            this.raSendSelect2.AutoSize = true;
            this.raSendSelect2.Checked = true;
            this.raSendSelect2.Location = new System.Drawing.Point(132, 16);
            this.raSendSelect2.Name = "raSendSelect2";
            this.raSendSelect2.Size = new System.Drawing.Size(90, 16);
            this.raSendSelect2.TabIndex = 1;
            this.raSendSelect2.TabStop = true;
            this.raSendSelect2.Text = "2:DocLaunCS";
            this.raSendSelect2.UseVisualStyleBackColor = true;
            this.raSendSelect2.Click += new System.EventHandler(this.raSendSelect2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.raSendSelect1);
            this.groupBox1.Controls.Add(this.raSendSelect2);
            this.groupBox1.Location = new System.Drawing.Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "送信モード(受信ツール選択)";
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 281);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.nuPortNum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txHostName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.txMemo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txMessage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nuToolNum);
            this.Controls.Add(this.nuDocNum);
            this.Controls.Add(this.ckReqMessage);
            this.Controls.Add(this.ckReqDocument);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(380, 315);
            this.Name = "Form1";
            this.Text = "ActionCS";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nuDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuToolNum)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuPortNum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btSend;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckReqDocument;
        private System.Windows.Forms.CheckBox ckReqMessage;
        private System.Windows.Forms.NumericUpDown nuDocNum;
        private System.Windows.Forms.NumericUpDown nuToolNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txMessage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txMemo;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TextBox txHostName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nuPortNum;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meOpen;
        private System.Windows.Forms.ToolStripMenuItem meSave;
        private System.Windows.Forms.ToolStripMenuItem 環境KToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meSaveAs;
        private System.Windows.Forms.ToolStripMenuItem meInsFolderOpen;
        private System.Windows.Forms.ToolStripMenuItem meInsFolderOpenExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem meExit;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem meConfigSetup;
        private System.Windows.Forms.RadioButton raSendSelect1;
        private System.Windows.Forms.RadioButton raSendSelect2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripMenuItem meVersion;
        private System.Windows.Forms.ToolStripMenuItem meSupportWebPage;
    }
}
