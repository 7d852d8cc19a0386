/*
 * Holds the application's environment settings (window position, action folder and one external
 * tool entry) along with the local host identity. It loads them from a binary config file when
 * constructed and saves them back on request. The constructor resolves the host name and an
 * address, then calls CfgRead with the startup folder as the config folder. CfgWright and CfgRead
 * share one field order, and reading is gated by the version number in the header string, so a new
 * field has to be appended to both in the same place and the header code raised.
 */
using System;
using System.Windows.Forms;
using System.Net;

using System.IO;

namespace ActionCS
{
	class CKankyou
	{
		// ファイルヘッダーコード
		//	ActionCS_001	2010/02/09

		private string	m_HeadCode = "ActionCS_002";	// ファイルヘッダーコード
		private string	m_ActnFolderPath = "";			// アクションが存在するﾌｫﾙﾀﾞﾊﾟｽ

		/// <summary>
		/// structTOOL is a value type, so the ToolFileMg getter returns a copy; to change one
		/// field, the whole struct has to be assigned back through the setter.
		/// </summary>
		private structTOOL m_ToolFileMg = new structTOOL(false);	// 外部ツール起動

		// CFGファイル関係　保存場所
		private string	m_CfgFolder   = "";
		private string	m_CfgFileName = "Action.cfg";   // 環境設定ファイル名

		private int		m_LeftPos;
		private int		m_TopPos;
		

		private string	m_SenderName = "";              // 送受信時 ホスト名＋IPアドレス
		private string	m_HostName = "";				// ホスト名のみ
		private string	m_HostAddress = "";				// ホストIPアドレス

		public struct structTOOL {		// 外部ツール 起動 tool process
			public bool		SwFlg;				// 有効
			public string	Name;				// 名称
			public int		Mado;				// 窓 1:通常 0:最小化 2:最大化 3:非表示
			public string	ToolPath;			// 起動パス
			public string	ToolParaSw;			// 起動オプション
			//---
			public structTOOL( bool f ) {
				SwFlg	= f;
				Name	= "";
				Mado	= 0;
				ToolPath	=  "";
				ToolParaSw	= "\"%\"";
			}
		}

		// プロパティー
		//--------------------------------------------
		// ファイル名
		public string CfgFileName {
			get { return m_CfgFileName; }
		}

		public string CfgFolder {

			get { return m_CfgFolder; }
			// A path that does not exist is ignored and the previous folder is kept.
			set {
				if ( Directory.Exists( value ) ) {
					m_CfgFolder = value;
				}
			}
		}
		//--------------------------------------------
		// ヘッダーコード
		public string HeadCode
		{
			get { return m_HeadCode; }
		}
		//--------------------------------------------
		// 窓座標　左
		public int LeftPos
		{
			get { return m_LeftPos; }
			set { m_LeftPos = value; }
		}
		//--------------------------------------------
		// 窓座標　上
		public int TopPos
		{
			get { return m_TopPos; }
			set { m_TopPos = value; }
		}
		//--------------------------------------------
		// アクションフォルダーパス
		public string ActnFolderPath
		{
			get { return m_ActnFolderPath; }
			set { m_ActnFolderPath = value; }
		}
		//--------------------------------------------
		public string SenderName
		{
			get { return m_SenderName; }
			set { m_SenderName = value; }
		}
		public string HostName
		{
			get { return m_HostName; }
			set { m_HostName = value; }
		}
		public string HostAddress
		{
			get { return m_HostAddress; }
			set { m_HostAddress = value; }
		}
		//--------------------------------------------
		// 外部ツール
		public structTOOL ToolFileMg {
			get { return m_ToolFileMg; }
			set { m_ToolFileMg = value; }
		}

		//----------------------------------------------------------------------
		// コンストラクタ
		public CKankyou()
		{
			string addressOther = "";

			// IPアドレスの取得
			m_HostAddress = "";
			// This is set before the CfgRead call at the end of the constructor, because CfgRead
			// builds the file path from this folder.
			m_CfgFolder		=  Application.StartupPath;
			m_ActnFolderPath = Application.StartupPath;

			// ローカルホスト名を取得する
			m_HostName = System.Net.Dns.GetHostName();
			// ローカルホストのIPアドレスを取得する
			IPHostEntry ipHostEntry = Dns.GetHostEntry( m_HostName );
			//---
			int l = ipHostEntry.AddressList.Length;
			for ( int i=0; i<l; i++ ) {
				IPAddress ipAddress = ipHostEntry.AddressList[i];
				// Each IPv4 address overwrites the one before it, so when there are several, the
				// last one in AddressList is kept.
				if ( ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork ) {
					m_HostAddress = ipAddress.ToString();
				} else {
					// Only the first other (IPv6) address is kept, as the fallback when no IPv4 one
					// exists.
					if ( addressOther.Length == 0 ) {
						addressOther = ipAddress.ToString();
					}
				}
			}
			if ( m_HostAddress.Length == 0 ) {
				m_HostAddress = addressOther;
			}
			m_SenderName = string.Format( "{0} ( {1} )", m_HostName, m_HostAddress );

			//---

			CfgRead();
		}


		//---------------------------------------------------------
		//	コンフィグファイル
		//---------------------------------------------------------

		/// <summary>
		/// コンフィグファイル出力
		/// </summary>
		/// <returns>0==正常　負==異常</returns>
		public int CfgWright()
		{
			int				ret = -1;
			string			fname = "";
			FileStream file_out = null;
			BinaryWriter bw = null;

			//---
			if ( m_CfgFolder.EndsWith("\\") ) {
				fname = m_CfgFolder + m_CfgFileName;
			} else {
				fname = m_CfgFolder + @"\" + m_CfgFileName;
			}
			//---
			try {
				file_out = new FileStream( fname, FileMode.Create );
				bw = new BinaryWriter( file_out );
				//	コード
				bw.Write( m_HeadCode );
				// ---
				bw.Write( m_LeftPos );
				bw.Write( m_TopPos );
				bw.Write( m_ActnFolderPath );	// アクションが存在するﾌｫﾙﾀﾞﾊﾟｽ

				// 外部ツール起動
				bw.Write( m_ToolFileMg.SwFlg );
				bw.Write( m_ToolFileMg.Name );
				bw.Write( m_ToolFileMg.Mado );
				bw.Write( m_ToolFileMg.ToolPath );
				bw.Write( m_ToolFileMg.ToolParaSw );

				// Returns 0 only when every write succeeded; any exception shows a message box and
				// leaves -1.
				ret = 0;
			} catch ( Exception ) {
				string mm = "環境ファイル書き込み時でアクセスエラーが発生しました。";
				MessageBox.Show( mm, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
			if ( bw != null ){ bw.Close(); }
			if ( file_out != null ) { file_out.Close(); }
			return ret;
		}

		//--------------------------------------------
		// コンフィグファイル読み込み
		//	出力・　0==正常　負==異常 1==無し
		public int CfgRead()
		{
			int ret = -1;
			string fname = "";
			FileStream file_in = null;
			BinaryReader br = null;

			if ( m_CfgFolder.EndsWith( "\\" ) ) {
				fname = m_CfgFolder + m_CfgFileName;
			} else {
				fname = m_CfgFolder + @"\" + m_CfgFileName;
			}
			//----------
			//ファイルが見つからない場合は、読み込まない
			try {
				if ( File.Exists( fname ) ) {
					////ファイルを開く
					file_in = new FileStream( fname, FileMode.Open, FileAccess.Read );
					br = new BinaryReader( file_in );

					// ヘッダコードの取得
					string code = br.ReadString();

					// Takes characters 9 to 11 of the header, so "ActionCS_002" gives 2. A shorter
					// header, or non-digits in that place, throws and ends in the -1 path.
					int version = System.Convert.ToInt32( code.Substring( 9, 3 ) );

					// Each block reads only the fields that its version contains, so a version 1
					// file leaves the tool settings at their constructor defaults.
					if ( version >= 1 ) {
						m_LeftPos = br.ReadInt32();
						m_TopPos = br.ReadInt32();
						m_ActnFolderPath = br.ReadString();	// アクションが存在するﾌｫﾙﾀﾞﾊﾟｽ
					}
					if ( version >= 2 ) {
						// 外部ツール起動
						m_ToolFileMg.SwFlg = br.ReadBoolean();
						m_ToolFileMg.Name = br.ReadString();
						m_ToolFileMg.Mado = br.ReadInt32();
						m_ToolFileMg.ToolPath = br.ReadString();
						m_ToolFileMg.ToolParaSw = br.ReadString();
					}
					// ---

					// ファイルは最新でない
					if ( m_HeadCode != code ) {
						string mm;
						mm  = "環境ファイルが追加変更(バージョンアップ)されました。\r\n";
						mm += "追加変更された箇所は初期状態になっています。\r\n環境設定を確認し必要に応じて再設定してください。";
						MessageBox.Show( mm, "バージョンアップ お知らせメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					}
					ret = 0;
				} else {
					ret = 1;
				}
			} catch (Exception) {
				string mm = "環境ファイル読み込み時でアクセスエラーが発生しました。";
				MessageBox.Show( mm, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
			if ( br != null ) { br.Close(); }
			if ( file_in != null ) { file_in.Close(); }
			return ret;
		}

	}
}
