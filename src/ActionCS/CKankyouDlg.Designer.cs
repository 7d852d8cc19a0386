namespace ActionCS
{
	partial class CKankyouDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.laActnFolderPath = new System.Windows.Forms.Label();
			this.txActnFolderPath = new System.Windows.Forms.TextBox();
			this.gbTool = new System.Windows.Forms.GroupBox();
			this.ckToolSwFlg = new System.Windows.Forms.CheckBox();
			this.laToolName = new System.Windows.Forms.Label();
			this.txToolName = new System.Windows.Forms.TextBox();
			this.laToolMado = new System.Windows.Forms.Label();
			this.cbToolMado = new System.Windows.Forms.ComboBox();
			this.laToolPath = new System.Windows.Forms.Label();
			this.txToolPath = new System.Windows.Forms.TextBox();
			this.laToolParaSw = new System.Windows.Forms.Label();
			this.txToolParaSw = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.gbTool.SuspendLayout();
			this.SuspendLayout();
			// 
			// laActnFolderPath
			// 
			this.laActnFolderPath.AutoSize = true;
			this.laActnFolderPath.Location = new System.Drawing.Point( 8, 12 );
			this.laActnFolderPath.Name = "laActnFolderPath";
			this.laActnFolderPath.Text = "アクションフォルダ";
			// 
			// txActnFolderPath
			// 
			this.txActnFolderPath.Location = new System.Drawing.Point( 112, 8 );
			this.txActnFolderPath.Name = "txActnFolderPath";
			this.txActnFolderPath.Size = new System.Drawing.Size( 280, 19 );
			this.txActnFolderPath.TabIndex = 0;
			// 
			// gbTool
			// 
			this.gbTool.Controls.Add( this.ckToolSwFlg );
			this.gbTool.Controls.Add( this.laToolName );
			this.gbTool.Controls.Add( this.txToolName );
			this.gbTool.Controls.Add( this.laToolMado );
			this.gbTool.Controls.Add( this.cbToolMado );
			this.gbTool.Controls.Add( this.laToolPath );
			this.gbTool.Controls.Add( this.txToolPath );
			this.gbTool.Controls.Add( this.laToolParaSw );
			this.gbTool.Controls.Add( this.txToolParaSw );
			this.gbTool.Location = new System.Drawing.Point( 8, 36 );
			this.gbTool.Name = "gbTool";
			this.gbTool.Size = new System.Drawing.Size( 384, 132 );
			this.gbTool.TabIndex = 1;
			this.gbTool.TabStop = false;
			this.gbTool.Text = "外部ツール(フォルダを開く)";
			// 
			// ckToolSwFlg
			// 
			this.ckToolSwFlg.AutoSize = true;
			this.ckToolSwFlg.Location = new System.Drawing.Point( 12, 18 );
			this.ckToolSwFlg.Name = "ckToolSwFlg";
			this.ckToolSwFlg.TabIndex = 0;
			this.ckToolSwFlg.Text = "有効";
			// 
			// laToolName
			// 
			this.laToolName.AutoSize = true;
			this.laToolName.Location = new System.Drawing.Point( 12, 46 );
			this.laToolName.Name = "laToolName";
			this.laToolName.Text = "名称";
			// 
			// txToolName
			// 
			this.txToolName.Location = new System.Drawing.Point( 92, 42 );
			this.txToolName.Name = "txToolName";
			this.txToolName.Size = new System.Drawing.Size( 140, 19 );
			this.txToolName.TabIndex = 1;
			// 
			// laToolMado
			// 
			this.laToolMado.AutoSize = true;
			this.laToolMado.Location = new System.Drawing.Point( 244, 46 );
			this.laToolMado.Name = "laToolMado";
			this.laToolMado.Text = "窓";
			// 
			// cbToolMado
			// 
			this.cbToolMado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbToolMado.Items.AddRange( new object[] { "1:通常", "0:最小化", "2:最大化", "3:非表示" } );
			this.cbToolMado.Location = new System.Drawing.Point( 268, 42 );
			this.cbToolMado.Name = "cbToolMado";
			this.cbToolMado.Size = new System.Drawing.Size( 104, 20 );
			this.cbToolMado.TabIndex = 2;
			// 
			// laToolPath
			// 
			this.laToolPath.AutoSize = true;
			this.laToolPath.Location = new System.Drawing.Point( 12, 74 );
			this.laToolPath.Name = "laToolPath";
			this.laToolPath.Text = "起動パス";
			// 
			// txToolPath
			// 
			this.txToolPath.Location = new System.Drawing.Point( 92, 70 );
			this.txToolPath.Name = "txToolPath";
			this.txToolPath.Size = new System.Drawing.Size( 280, 19 );
			this.txToolPath.TabIndex = 3;
			// 
			// laToolParaSw
			// 
			this.laToolParaSw.AutoSize = true;
			this.laToolParaSw.Location = new System.Drawing.Point( 12, 102 );
			this.laToolParaSw.Name = "laToolParaSw";
			this.laToolParaSw.Text = "起動オプション";
			// 
			// txToolParaSw
			// 
			this.txToolParaSw.Location = new System.Drawing.Point( 92, 98 );
			this.txToolParaSw.Name = "txToolParaSw";
			this.txToolParaSw.Size = new System.Drawing.Size( 280, 19 );
			this.txToolParaSw.TabIndex = 4;
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point( 236, 178 );
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size( 75, 23 );
			this.btOK.TabIndex = 2;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler( this.btOK_Click );
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point( 317, 178 );
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size( 75, 23 );
			this.btCancel.TabIndex = 3;
			this.btCancel.Text = "キャンセル";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// CKankyouDlg
			// 
			this.AcceptButton = this.btOK;
			this.CancelButton = this.btCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 400, 210 );
			this.Controls.Add( this.laActnFolderPath );
			this.Controls.Add( this.txActnFolderPath );
			this.Controls.Add( this.gbTool );
			this.Controls.Add( this.btOK );
			this.Controls.Add( this.btCancel );
			this.Name = "CKankyouDlg";
			this.Text = "環境設定";
			this.Load += new System.EventHandler( this.CKankyouDlg_Load );
			this.gbTool.ResumeLayout( false );
			this.gbTool.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.Label laActnFolderPath;
		private System.Windows.Forms.TextBox txActnFolderPath;
		private System.Windows.Forms.GroupBox gbTool;
		private System.Windows.Forms.CheckBox ckToolSwFlg;
		private System.Windows.Forms.Label laToolName;
		private System.Windows.Forms.TextBox txToolName;
		private System.Windows.Forms.Label laToolMado;
		private System.Windows.Forms.ComboBox cbToolMado;
		private System.Windows.Forms.Label laToolPath;
		private System.Windows.Forms.TextBox txToolPath;
		private System.Windows.Forms.Label laToolParaSw;
		private System.Windows.Forms.TextBox txToolParaSw;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
	}
}
