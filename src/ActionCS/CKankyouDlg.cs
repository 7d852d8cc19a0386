/*
 * A settings dialog that edits a CKankyou passed in through the kankyou setter. On Load it copies
 * the action folder and the external tool settings into the controls. OK copies them back and
 * closes with DialogResult.OK. Cancel closes through the button's own DialogResult and writes
 * nothing. The setter must be called before showing, because Load reads m_Kankyou without a null
 * check.
 */
using System;
using System.Windows.Forms;

namespace ActionCS
{
	internal partial class CKankyouDlg : Form
	{
		/// <summary>
		/// -1 means no position was given; Load moves the window only when both values are zero or
		/// more.
		/// </summary>
		private int			m_LeftPos = -1;
		private int			m_TopPos  = -1;
		private CKankyou	m_Kankyou = null;		// 環境設定のパラメータ

		public int LeftPos
		{
			set { m_LeftPos = value; }
		}
		public int TopPos
		{
			set { m_TopPos = value; }
		}
		public CKankyou kankyou
		{
			set { m_Kankyou = value; }
		}
		public CKankyouDlg()
		{
			InitializeComponent();
		}

		private void CKankyouDlg_Load( object sender, EventArgs e )
		{
			// アクションフォルダ
			txActnFolderPath.Text = m_Kankyou.ActnFolderPath;

			// 外部ツール
			ckToolSwFlg.Checked = m_Kankyou.ToolFileMg.SwFlg;
			txToolName.Text = m_Kankyou.ToolFileMg.Name;
			// FindString matches the item that starts with the number and a colon, so Mado 2
			// selects "2:最大化". A Mado with no item gives -1, which leaves nothing selected.
			cbToolMado.SelectedIndex = cbToolMado.FindString( m_Kankyou.ToolFileMg.Mado + ":" );
			txToolPath.Text = m_Kankyou.ToolFileMg.ToolPath;
			txToolParaSw.Text = m_Kankyou.ToolFileMg.ToolParaSw;

			if ( m_LeftPos >= 0 && m_TopPos >= 0 ) {
				this.Left = m_LeftPos;
				this.Top  = m_TopPos;
			}
		}

		private void btOK_Click( object sender, EventArgs e )
		{
			m_Kankyou.ActnFolderPath = txActnFolderPath.Text;

			// 外部ツール 構造体なので複写して書き戻す
			CKankyou.structTOOL tool = m_Kankyou.ToolFileMg;
			tool.SwFlg = ckToolSwFlg.Checked;
			tool.Name = txToolName.Text;
			// With no selection, the old Mado is kept. Otherwise the item's first character is its
			// number, so "3:非表示" gives 3.
			if ( cbToolMado.SelectedIndex >= 0 ) {
				tool.Mado = System.Convert.ToInt32( cbToolMado.Text.Substring( 0, 1 ) );
			}
			tool.ToolPath = txToolPath.Text;
			tool.ToolParaSw = txToolParaSw.Text;
			m_Kankyou.ToolFileMg = tool;

			// The caller tells OK from cancel by this result.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
