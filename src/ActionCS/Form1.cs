/*
 * Builds a small window that sends one TCP text command to a remote receiver and keeps the command
 * settings in binary .actn definition files. btSend_Click checks the form and picks one of the
 * SendLogic overloads from the receiver mode and the checked items. Each overload opens its own
 * TcpClient, writes one Shift_JIS string and closes. ActnWrite and ActnRead store the controls in
 * a fixed field order behind a versioned header. m_UpdateFlg is set by the edit handlers, cleared
 * after a successful load or save, and drives the save prompts on open, drop and close.
 * Command-line switches read in Form1_Load can load a file, send on Shown, minimise the window,
 * and close after a delay that btCancel_Click waits out through m_SleepCnt.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using ActionCS.Properties;
using System.Threading;
using System.Media;

namespace ActionCS
{
    public partial class Form1 : Form
    {
        // 内容の更新フラグ
        private bool            m_UpdateFlg;

        // コマンドラインで起動直後の文書送りを要求された
        private bool            m_CmdAutoStartFlg;

        // コマンドラインで送信後の自動終了を要求された
        private bool            m_CmdAutoExitFlg;

        // コマンドラインで最小化起動を要求された
        private bool            m_CmdAutoMiniFlg;

        // 送信・終了前の待機時間
        private int             m_SleepCnt;

        // 送信エラー発生時の受信メッセージの保管用
        private string          m_SendErrorMessage      = "";

        // 環境設定のパラメータ
        private CKankyou        kankyou                 = new CKankyou();

        // 保存ファイル 識別子
        private string          m_FileHeader            = "ActionCS_actn_002";      // 内部管理用のヘッダ&バージョン字

        // アクション定義ファイルのパス名を保管
        private string          m_ActnPath              = "";

        // 終了する前の遅延時間 秒単位
        private int             m_ExitDelay             = 10;

        // コマンドライン引数
        private string          m_CmdLine               = "";

        // 動作パス名
        private string          m_PassVersion           = "";


        // コンストラクタ
        public Form1()
        {
            // Creates, lays out and wires all the controls; it must run before Form1_Load or any
            // handler touches a control field.
            InitializeComponent();
        }

        // 古い送信のロジック 1
        // 受信先の情報 送信元情報 文書番号 ツール番号 タイトル 本文 を送る
        // 戻り値に 0 正常
        //          0 以外は異常
        private int SendLogic0( String hostname, int port, String sender, String honbun, int toolnum, int docnum )
        {
            // The result stays 0 unless the connect or write throws; any exception turns it into
            // -1 and keeps its text in m_SendErrorMessage for the caller's error box.
            int                 ret_code    = 0;

            // Lines are newline-terminated key=value pairs. d1 and d2 only set a minimum digit
            // count, so toolnum 3 gives "3", docnum 7 gives "07" and docnum 123 stays "123".
            String  Message = String.Format( "#Sender={0}\n#Message={1}\n#Toolnum={2:d1}\n#Level={3:d2}\n",
                sender, honbun, toolnum, docnum );

            try
            {
                // クライアントを作成する
                // コンストラクタで、サーバに接続する
                TcpClient client = new TcpClient();
                // Connect blocks the UI thread until the host answers or the attempt fails; an
                // unknown host or a refused port throws and is handled by the catch below.
                client.Connect( hostname, port );

                // 送信するデータを作成する
                byte[] data = System.Text.Encoding.GetEncoding( "shift_jis" ).GetBytes( Message );

                // ストリームを取得する
                NetworkStream stream = client.GetStream();

                // 送信する
                stream.Write( data, 0, data.Length );

                // TcpClientを閉じる
                client.Close();
            }
            catch( System.Exception e )
            {
                m_SendErrorMessage  = e.Message;
                ret_code            = -1;
            }
            // Clearing the stored text on success means m_SendErrorMessage only ever describes the
            // most recent failed send.
            if ( ret_code == 0 )
            {
                m_SendErrorMessage = "";
            }

            return  ret_code;

        }

        // AlarmAcc向け 送信ロジック
        // 受信先の情報 送信元情報 文書番号 タイトル 本文 を送る
        // 戻り値に 0 正常
        //          0 以外は異常
        private int SendLogic1( String hostname, int port, String sender, String honbun, int docnum )
        {
            int                 ret_code    = 0;

            // The "#lOGIC=1$lOGIC" prefix marks the mode-1 format, and the rest keeps the newline
            // key=value layout. For example, sender "PC1", text "hi" and docnum 4 give
            // "#lOGIC=1$lOGIC#Sender=PC1\n#Message=hi\n#Level=04\n".
            String  Message = String.Format( "#lOGIC=1$lOGIC#Sender={0}\n#Message={1}\n#Level={2:d2}\n",
                sender, honbun, docnum );

            try
            {
                // クライアントを作成する
                // コンストラクタで、サーバに接続する
                TcpClient client = new TcpClient();
                // Each call opens a fresh connection and keeps nothing afterwards, so the receiver
                // sees one connection per command.
                client.Connect( hostname, port );

                // 送信するデータを作成する
                byte[] data = System.Text.Encoding.GetEncoding( "shift_jis" ).GetBytes( Message );

                // ストリームを取得する
                NetworkStream stream = client.GetStream();

                // 送信する
                stream.Write( data, 0, data.Length );
                // TcpClientを閉じる
                client.Close();
            }
            catch( System.Exception e )
            {
                // Same result contract as SendLogic0: -1 plus the exception text on any failure, 0
                // and an emptied message otherwise.
                m_SendErrorMessage  = e.Message;
                ret_code            = -1;
            }
            if ( ret_code == 0 )
            {
                m_SendErrorMessage = "";
            }

            return  ret_code;

        }


        // AlarmAcc向け 送信ロジック
        // 受信先の情報 送信元情報 文書番号 を送る
        // 戻り値に 0 正常
        //          0 以外は異常
        private int SendLogic1( String hostname, int port, String sender, int docnum )
        {
            int                 ret_code    = 0;

            // The Message key is still sent but left empty, so the receiver gets all three keys
            // with only Sender and Level filled.
            String  Message = String.Format( "#lOGIC=1$lOGIC#Sender={0}\n#Message=\n#Level={1:d2}\n",
                sender, docnum );

            try
            {
                // クライアントを作成する
                // コンストラクタで、サーバに接続する
                TcpClient client = new TcpClient();
                client.Connect( hostname, port );

                // 送信するデータを作成する
                byte[] data = System.Text.Encoding.GetEncoding( "shift_jis" ).GetBytes( Message );

                // ストリームを取得する
                NetworkStream stream = client.GetStream();

                // 送信する
                stream.Write( data, 0, data.Length );
                // TcpClientを閉じる
                client.Close();
            }
            catch( System.Exception e )
            {
                m_SendErrorMessage  = e.Message;
                ret_code            = -1;
            }
            if ( ret_code == 0 )
            {
                m_SendErrorMessage = "";
            }

            return  ret_code;

        }

        // AlarmAcc向け 送信ロジック
        // 受信先の情報 送信元情報 タイトル 本文 を送る
        // 戻り値に 0 正常
        //          0 以外は異常
        private int SendLogic1( String hostname, int port, String sender, String honbun )
        {
            int                 ret_code    = 0;

            // Level is sent empty instead of being left out, just as the document-only overload
            // empties Message.
            String  Message = String.Format( "#lOGIC=1$lOGIC#Sender={0}\n#Message={1}\n#Level=\n",
                sender, honbun );

            try
            {
                // クライアントを作成する
                // コンストラクタで、サーバに接続する
                TcpClient client = new TcpClient();
                client.Connect( hostname, port );

                // 送信するデータを作成する
                byte[] data = System.Text.Encoding.GetEncoding( "shift_jis" ).GetBytes( Message );

                // ストリームを取得する
                NetworkStream stream = client.GetStream();

                // 送信する
                stream.Write( data, 0, data.Length );
                // TcpClientを閉じる
                client.Close();
            }
            catch( System.Exception e )
            {
                m_SendErrorMessage  = e.Message;
                ret_code            = -1;
            }
            if ( ret_code == 0 )
            {
                m_SendErrorMessage = "";
            }

            return  ret_code;

        }


        // 新しい送信ロジック 2
        // 受信先の情報 送信元情報 文書番号 ツール番号 タイトル 本文 を送る
        // 戻り値に 0 正常
        //          0 以外は異常
        private int SendLogic2( String hostname, int port, String sender, String honbun, int toolnum, int docnum )
        {
            int                 ret_code    = 0;

            // Mode 2 puts each value between an opening "#kEY=" and a closing "$kEY" marker
            // instead of ending lines with newlines. Sender "PC1", text "hi", toolnum 3 and docnum
            // 7 give
            // "#lOGIC=2$lOGIC#sENDER=PC1$sENDER#mESSAGE=hi$mESSAGE#tOOLNUM=3$tOOLNUM#lEVEL=07$lEVEL".
            String Message = String.Format("#lOGIC=2$lOGIC#sENDER={0}$sENDER#mESSAGE={1}$mESSAGE#tOOLNUM={2:d1}$tOOLNUM#lEVEL={3:d2}$lEVEL",
                sender, honbun, toolnum, docnum);

            try
            {
                // クライアントを作成する
                // コンストラクタで、サーバに接続する
                TcpClient client = new TcpClient();
                // Connecting, encoding, writing and error handling are the same in every SendLogic
                // overload; only the built string differs.
                client.Connect( hostname, port );

                // 送信するデータを作成する
                byte[] data = System.Text.Encoding.GetEncoding( "shift_jis" ).GetBytes( Message );

                // ストリームを取得する
                NetworkStream stream = client.GetStream();

                // 送信する
                stream.Write( data, 0, data.Length );
                // TcpClientを閉じる
                client.Close();
            }
            catch( System.Exception e )
            {
                m_SendErrorMessage  = e.Message;
                ret_code            = -1;
            }
            if ( ret_code == 0 )
            {
                m_SendErrorMessage = "";
            }

            return  ret_code;

        }


        // 新しい送信ロジック 2
        // 受信先の情報 送信元情報 文書番号 ツール番号を送る
        // 戻り値に 0 正常
        //          0 以外は異常
        private int SendLogic2( String hostname, int port, String sender, int toolnum, int docnum )
        {
            int                 ret_code    = 0;

            // The mESSAGE pair is left out entirely rather than sent empty, unlike the mode-1
            // document-only format.
            String Message = String.Format("#lOGIC=2$lOGIC#sENDER={0}$sENDER#tOOLNUM={1:d1}$tOOLNUM#lEVEL={2:d2}$lEVEL",
                sender, toolnum, docnum);

            try
            {
                // クライアントを作成する
                // コンストラクタで、サーバに接続する
                TcpClient client = new TcpClient();
                client.Connect( hostname, port );

                // 送信するデータを作成する
                byte[] data = System.Text.Encoding.GetEncoding( "shift_jis" ).GetBytes( Message );

                // ストリームを取得する
                NetworkStream stream = client.GetStream();

                // 送信する
                stream.Write( data, 0, data.Length );
                // TcpClientを閉じる
                client.Close();
            }
            catch( System.Exception e )
            {
                m_SendErrorMessage  = e.Message;
                ret_code            = -1;
            }
            if ( ret_code == 0 )
            {
                m_SendErrorMessage = "";
            }

            return  ret_code;

        }


        // 新しい送信ロジック 2
        // 受信先の情報 送信元情報 タイトル 本文を送る
        // 戻り値に 0 正常
        //          0 以外は異常
        private int SendLogic2( String hostname, int port, String sender, String honbun )
        {
            int                 ret_code    = 0;

            // Both the tOOLNUM and lEVEL pairs are left out, so only sender and message reach the
            // receiver.
            String Message = String.Format("#lOGIC=2$lOGIC#sENDER={0}$sENDER#mESSAGE={1}$mESSAGE",
                sender, honbun );

            try
            {
                // クライアントを作成する
                // コンストラクタで、サーバに接続する
                TcpClient client = new TcpClient();
                client.Connect( hostname, port );

                // 送信するデータを作成する
                byte[] data = System.Text.Encoding.GetEncoding( "shift_jis" ).GetBytes( Message );

                // ストリームを取得する
                NetworkStream stream = client.GetStream();

                // 送信する
                stream.Write( data, 0, data.Length );
                // TcpClientを閉じる
                client.Close();
            }
            catch( System.Exception e )
            {
                m_SendErrorMessage  = e.Message;
                ret_code            = -1;
            }
            if ( ret_code == 0 )
            {
                m_SendErrorMessage = "";
            }

            return  ret_code;

        }

        // 文書起動要求送信ボタン押下時処理
        private void btSend_Click( object objSender, EventArgs e )
        {
            // 送信項目が無いと実行を拒否する
            String  str;
            str  = "";
            // Refuses to send unless a document or a message is requested, a host name is typed
            // and the port is non-zero. nuPortNum allows 0..65535, so 0 is the only port value
            // rejected.
            if ( (ckReqDocument.Checked == false && ckReqMessage.Checked == false) 
                || ( txHostName.Text.Length == 0)
                || (int)nuPortNum.Value == 0 )
            {
                str = "送信先指定が未完、もしくは送信項目が要求されていません";
                MessageBox.Show( str, "指定未完", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }

            // バウンス対策処理
            System.Windows.Forms.Application.DoEvents();

            // ret_code stays 0 when the checked options lead to no SendLogic call, so that case
            // also takes the success path at the end.
            int     ret_code    = 0;

            // 送信ボタン押下時の音法
            var MediaPlayer = new System.Media.SoundPlayer(ActionCS.Properties.Resources.SE10);
            // SoundPlayer.Play returns at once and plays on another thread, so the send goes ahead
            // while the sound is heard.
            MediaPlayer.Play();

            // 終了時の遅延待機
            if ( m_SleepCnt > 0 ) { Thread.Sleep( m_SleepCnt ); m_SleepCnt = 0; }

            // 送信情報を集める
            // 送信先のホスト名かIPアドレスを得る
            string              hostname    = txHostName.Text;

            // 送信先のポート番号を得る
            int                 port        = (int)nuPortNum.Value;

            // 送信する文書番号を得る
            int                 docnum      = (int)nuDocNum.Value;

            // 送信するツール番号を得る
            int                 toolnum     = (int)nuToolNum.Value;

            // 送信者名 を得る
            String              sender      = kankyou.SenderName;

            // 送信する文書のタイトルを得る
            String              title       = txMessage.Text;

            // 受信先のアプリケーションにより送信ロジックを変える 2011.03.02
            if ( raSendSelect1.Checked )  // AlarmAcc 向け
            {
                // タイトルか本文が指定されていたら送る
                if ( (ckReqMessage.Checked == true) && (title.Length >= 0 ) )
                {
                    // In mode 1 the document number goes out with the message only when it is
                    // within 0..49. A checked document with a larger number still sends the
                    // message but drops the number: docnum 12 uses the five-argument SendLogic1,
                    // docnum 60 the message-only overload.
                    if ( (ckReqDocument.Checked == true) && (docnum >= 0 ) && (docnum <= 49 ) )
                    {
                        ret_code = SendLogic1( hostname, port, sender, title, docnum );
                    }
                    else
                    {
                        ret_code = SendLogic1( hostname, port, sender, title );
                    }
                }
                else
                {
                    // Without a message, mode 1 sends only for docnum 0..49; for other values no
                    // call is made at all.
                    if ( (ckReqDocument.Checked == true) && (docnum >= 0 ) && (docnum < 50 ) )
                    {
                        ret_code = SendLogic1( hostname, port, sender, docnum );
                    }
                }
            }
            else                          // 旧ドキュメント起動ツールその２向け
            {
                // タイトルか本文が指定されていたら送る 2011.03.02
                if ( (ckReqMessage.Checked == true) && (title.Length >= 0 ) )
                {
                    // Mode 2 accepts 0..3999, which matches nuDocNum's Maximum, so a checked
                    // document always includes its number here, with toolnum 0..4 from nuToolNum
                    // sent alongside.
                    if ( (ckReqDocument.Checked == true) && (docnum >= 0 ) && (docnum < 4000 ) )
                    {
                        ret_code = SendLogic2( hostname, port, sender, title, toolnum, docnum );
                    }
                    else
                    {
                        ret_code = SendLogic2( hostname, port, sender, title );
                    }
                }
                else
                {
                    if ( (ckReqDocument.Checked == true) && (docnum >= 0 ) && (docnum < 4000 ) )
                    {
                        ret_code = SendLogic2( hostname, port, sender, toolnum, docnum );
                    }
                }
            }
            // 終了する
            if ( ret_code == 0 )
            {
                // Only a /e or /e=N launch closes the window by itself; a normal click after a
                // successful send leaves the window open for further sends.
                if ( m_CmdAutoExitFlg )
                {
                    // The exit delay is in seconds and Thread.Sleep takes milliseconds, so it is
                    // scaled by 1000. The default of 10 gives 10 s, and "/e=3" gives 3 s.
                    m_SleepCnt = m_ExitDelay * 1000;
                    // PerformClick runs btCancel_Click at once: it sleeps m_SleepCnt, plays the
                    // sound, waits one more second and closes. With the default delay the window
                    // closes about 11 s after the send.
                    btCancel.PerformClick();
                }
            }
            else
            {
                // The text shown is the exception message that the SendLogic overload stored.
                System.Windows.Forms.MessageBox.Show( m_SendErrorMessage, "送信エラー",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning );
            }
        }

        // フォームロード
        private void Form1_Load( object sender, EventArgs e )
        {
            // コマンドで受け取った場合
            int     count   = System.Environment.GetCommandLineArgs().GetLength( 0 );
            // Index 0 of GetCommandLineArgs is the program itself, so parsing starts at 1.
            // Switches are matched case-insensitively, and a later file argument replaces an
            // earlier one in m_CmdLine.
            for ( int i = 1;  i < count;  i++ )
            {
                string  str = System.Environment.GetCommandLineArgs()[i];
                if ( str.ToLower() == "/g" )
                {
                    // 起動直後に文書送りを行う
                    m_CmdAutoStartFlg = true;
                }
                else if ( str.Length > 3 && str.Substring(0,3).ToLower() == "/e=" )
                {
                    // 終了するまでの遅れ秒を記録する
                    int delay;
                    // A negative or non-numeric delay is ignored, and auto-exit is not turned on by it.
                    if ( int.TryParse( str.Substring(3), out delay ) && delay >= 0 )
                    {
                        m_ExitDelay         = delay;
                        m_CmdAutoExitFlg   = true;
                    }
                }
                else if ( str.ToLower() == "/e" )
                {
                    // 文書送りコマンド実効後に自動で終了する
                    m_CmdAutoExitFlg = true;
                }
                else if ( str.ToLower() == "/m" )
                {
                    // 本ツールを最小化で起動する
                    m_CmdAutoMiniFlg = true;
                }
                else if ( str.Length > 6 && str.Substring(0,6).ToLower() == "/actn=" )
                {
                    // 定義ファイルが明示されているので記録する
                    if ( System.IO.File.Exists(str.Substring(6)) )
                    {
                        // /actn= takes the path after its six-character prefix, kept only if that
                        // file exists. Any other argument naming an existing file is taken the
                        // same way, including a bare "/e=", which fails the length test above.
                        // Other unknown switches are ignored.
                        m_CmdLine = str.Substring(6);
                    }
                }
                else
                {
                    // 定義ファイルがあるので記録する
                    if ( System.IO.File.Exists(str) ) { m_CmdLine = str; }
                }
            }

            // フォームが表示される位置を復帰させる
            if ( kankyou.LeftPos >= 0 && kankyou.TopPos >= 0 )
            {
                // The saved position is used only when both coordinates are non-negative;
                // otherwise the default placement stays.
                this.Left = kankyou.LeftPos;
                this.Top  = kankyou.TopPos;
            }
            // コマンドライン引数で指定されているので、ActnRead する
            if ( m_CmdLine.Length > 0 )
            {
                // A failed read leaves m_ActnPath empty and the title plain, so a later save goes
                // through Save As; ActnRead has already shown its own error box.
                if ( ActnRead( m_CmdLine ) == 0 )
                {
                    m_ActnPath = m_CmdLine;
                    this.Text  = "ActionCS ... " + m_ActnPath;
                }
            }
            // The CheckedChanged handlers fire only on a change, so the enabled state is synced
            // here explicitly, both for the default unchecked boxes and for boxes a loaded file
            // left unchanged.
            nuDocNum.Enabled = ckReqDocument.Checked;
            nuToolNum.Enabled = ckReqDocument.Checked;
            txMessage.Enabled = ckReqMessage.Checked;

            // Set before the form is first shown, so /m takes effect at startup.
            if ( m_CmdAutoMiniFlg ) { WindowState = FormWindowState.Minimized; }
        }

        // フォームクローズイベント
        private void Form1_FormClosing( object sender, FormClosingEventArgs e )
        {
            // 終了時にフォーム座標を記録する
            kankyou.TopPos  = this.Top;
            // The position is saved through CfgWright before the unsaved-changes prompt, so it is
            // written even when the close is then cancelled.
            kankyou.LeftPos = this.Left;
            kankyou.CfgWright();

            // 変更点があれば、ファイルセーブ
            if ( m_UpdateFlg )
            {
                string str;
                str = "";
                // The prompt names the file when one is known, so the user sees which file would
                // be overwritten.
                if ( m_ActnPath.Length > 0 )
                {
                    str = string.Format( "内容が更新されています。保存しますか?\r\n{0}", m_ActnPath );
                }
                else
                {
                    str = "内容が更新されています。保存しますか?";
                }
                // No closes without saving. Yes closes only when the save succeeds.
                DialogResult ret = MessageBox.Show( str, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
                if ( ret == System.Windows.Forms.DialogResult.Yes )
                {
                    if ( m_ActnPath.Length > 0 )
                    {
                        if ( ActnWrite( m_ActnPath ) == 0 ) { m_UpdateFlg = false; }
                    }
                    else
                    {
                        // With no path yet, Save As clears m_UpdateFlg only on a successful write,
                        // and the e.Cancel line below depends on that.
                        ActnSaveAs();
                    }
                    // A failed or cancelled save keeps the window open with its changes.
                    e.Cancel = m_UpdateFlg;
                }
            }
        }

        // 終了ボタン押下時処理
        private void btCancel_Click( object sender, EventArgs e )
        {
            // バウンス対策処理
            System.Windows.Forms.Application.DoEvents();

            // 終了時の遅延待機
            if ( m_SleepCnt > 0 ) { Thread.Sleep( m_SleepCnt ); m_SleepCnt = 0; }

            // 送信ボタン押下時の音法
            var MediaPlayer = new System.Media.SoundPlayer(ActionCS.Properties.Resources.SE10);
            // The sound starts only after any pending exit delay has passed.
            MediaPlayer.Play();

            // 遅延処理。音がある時間だけは待つ
            Thread.Sleep(1000);

            // ツールを閉じる
            Close();
        }

        // ツールを閉じるメニュー
        private void meExit_Click( object sender, EventArgs e )
        {
            // Close goes through Form1_FormClosing, so a menu exit gets the same position save and
            // unsaved-changes prompt, but without btCancel_Click's sound and waits.
            Close();
        }

        // アクション定義ファイルに名前を付けてを保存処理
        private void meSaveAs_Click( object sender, EventArgs e )
        {
            ActnSaveAs();
        }

        // アクション定義ファイルを別名で保存する
        private void ActnSaveAs()
        {
            // CheckFileExists false allows a new name. The dialog opens in the configured
            // definition folder with the current path preselected, which is empty for a document
            // never saved.
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.Filter          = String.Format( "ActionCSファイル(*.{0})|*.{0}|全て(*.*)|*.*", "actn");
            saveFileDialog1.InitialDirectory = kankyou.ActnFolderPath;
            saveFileDialog1.FileName        = m_ActnPath;
            DialogResult ret = saveFileDialog1.ShowDialog();
            if ( ret == System.Windows.Forms.DialogResult.OK )
            {
                // Path, title and flag change only when ActnWrite returns 0; a cancelled dialog or
                // a failed write leaves all three as they were.
                if ( ActnWrite( saveFileDialog1.FileName ) == 0 )
                {
                    m_ActnPath = saveFileDialog1.FileName;
                    this.Text  = "ActionCS ... " + m_ActnPath;
                    m_UpdateFlg = false;
                }
            }
        }

        // アクション定義ファイルを名前を指定して保存する
        private int ActnWrite( string pathname )
        {
            // Returns 0 on success, or -1 after showing an error box; callers use the 0 to clear
            // m_UpdateFlg.
            int     ret_cod    = 0;

            System.IO.FileStream        fs = null;
            System.IO.BinaryWriter      bw = null;

            // The send mode is stored as 1 for the first radio button and 2 otherwise, which is
            // how ActnRead maps it back.
            int            SendMode    = 2;
            if ( raSendSelect1.Checked )
            {
                SendMode = 1;
            }

            try
            {
                // FileMode.Create replaces any existing file of that name.
                fs = new System.IO.FileStream( pathname, FileMode.Create );
                // BinaryWriter writes each string with a length prefix, ints as 4 bytes and bools
                // as 1 byte. ActnRead must read the fields in exactly this order, and a new field
                // fits only after the send mode, behind a higher header version.
                bw = new System.IO.BinaryWriter( fs );

                // ActionCS以外のファイルを開いた時のためのヘッダ
                bw.Write( m_FileHeader );

                // 送信先の機器名
                bw.Write( txHostName.Text );

                // 送信先の宛先ポート番号
                bw.Write( (int)nuPortNum.Value );

                // 要求ドキュメントの有無
                bw.Write( ckReqDocument.Checked );

                // 要求ドキュメント番号
                bw.Write( (int)nuDocNum.Value );

                // 要求ドキュメントのツール番号
                bw.Write( (int)nuToolNum.Value );

                // 要求メッセージの有無
                bw.Write( ckReqMessage.Checked );

                // 送信するメッセージ
                bw.Write( txMessage.Text );

                // 覚書
                bw.Write( txMemo.Text );

                // 送信モードの保管
                bw.Write( SendMode );
            }
            catch( System.Exception )
            {
                // 落とした
                string Message;
                Message  = "ActionCS 保存ファイル(.actn)書き込み時でアクセスエラーが発生しました。\r\n";
                Message += string.Format( "保存ファイル名: {0}", pathname );
                MessageBox.Show( Message , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                ret_cod = -1;
            }
            // Both are closed on every path, including after a caught exception, where either may
            // still be null.
            if ( bw != null ) { bw.Close(); }
            if ( fs != null ) { fs.Close(); }

            return  ret_cod;
        }

        // アクション定義ファイルを名前を指定して読む
        private int ActnRead( string pathname )
        {
            // Returns 0 on success, 1 for a foreign header, 2 for a missing file and -1 for any
            // exception; every non-zero result has already shown its own message box.
            int     ret_cod    = 0;

            System.IO.FileStream        fs = null;
            System.IO.BinaryReader      br = null;
            try
            {
                string          Header;     // ファイルヘッダの文字
                if ( File.Exists(pathname) )
                {
                    // ファイルを開けた
                    fs = new FileStream( pathname, FileMode.Open, FileAccess.Read );
                    br = new BinaryReader( fs );

                    // ActionCS のファイルを開けたらヘッダが有る
                    Header = br.ReadString();
                    // A header of a different length is rejected before any Substring, so the
                    // prefix comparison below never reads past the end of a shorter header.
                    if ( m_FileHeader.Length != Header.Length )
                    {
                        // 指定されたファイルは ActionCS 保存ファイルではないので処理を中断する
                        string Message;
                        Message  = "指定されたファイルは DocStarter保存ファイルではありません。\r\n";
                        Message += string.Format( "指定された保存ファイル名: {0}", pathname );
                        MessageBox.Show( Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                        ret_cod = 1;
                    }
                    else
                    {
                        // All but the last three characters must match, and those three are parsed
                        // as a version: the stored "..._002" gives 2 and "..._001" gives 1. A
                        // non-numeric tail makes ToInt32 throw, which returns -1.
                        int     str_len = m_FileHeader.Length;
                        // ヘッダの最後の３字を除いた部分で比較　最後は連番バージョンチェックするため
                        if ( m_FileHeader.Substring( 0, str_len - 3 ) == Header.Substring( 0, str_len - 3 ) )
                        {
                            // バージョン確認
                            int hver = System.Convert.ToInt32( Header.Substring( str_len - 3, 3 ) );
                            // Version 1 or higher holds the eight base fields in ActnWrite's
                            // order. A stored number outside a NumericUpDown's range throws on
                            // assignment and ends as -1. Each assignment also fires the change
                            // handlers and sets m_UpdateFlg, which callers reset after a
                            // successful read.
                            if ( hver >= 1 )
                            {
                                // 送信先の機器名
                                txHostName.Text         = br.ReadString();

                                // 送信先の宛先ポート番号
                                nuPortNum.Value         = br.ReadInt32();

                                // 要求ドキュメントの有無
                                ckReqDocument.Checked   = br.ReadBoolean();

                                // 要求ドキュメント番号
                                nuDocNum.Value          = br.ReadInt32();

                                // 要求ドキュメントのツール番号
                                nuToolNum.Value         = br.ReadInt32();

                                // 要求メッセージの有無
                                ckReqMessage.Checked    = br.ReadBoolean();

                                // 送信するメッセージ
                                txMessage.Text          = br.ReadString();

                                // 覚書
                                txMemo.Text             = br.ReadString();
                            }
                            // Only version 2 files carry the send mode. For version 1 the radio
                            // buttons keep their current state, and any stored value other than 1
                            // selects mode 2.
                            if (hver >= 2)
                            {
                                int iSendMode = br.ReadInt32();
                                if ( iSendMode == 1 )
                                {
                                    raSendSelect1.Checked = true;
                                    raSendSelect2.Checked = false;
                                }
                                else
                                {
                                    raSendSelect1.Checked = false;
                                    raSendSelect2.Checked = true;
                                }
                            }
                        }
                        else
                        {
                            // ヘッダがダメなので落とす
                            string Message;
                            Message  = "指定されたファイルは ActionCS保存ファイルではありません。\r\n";
                            Message += string.Format( "指定された保存ファイル名: {0}", pathname );
                            MessageBox.Show( Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                            ret_cod = 1;
                        }
                    }
                }
                else
                {
                    // ファイルが無いので警告を表示
                    string Message;
                    Message  = "指定された ActionCS 保存ファイル が見つかりません。\r\n";
                    Message += string.Format( "指定された保存ファイル名: {0}", pathname );
                    MessageBox.Show( Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    ret_cod = 2;
                }
            }
            catch( System.Exception )
            {
                // 落とした
                string Message;
                Message  = "ActionCS 保存ファイル読み込み時でアクセスエラーが発生しました。\r\n";
                Message += string.Format( "保存ファイル名: {0}", pathname );
                MessageBox.Show( Message , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret_cod = -1;
            }
            if ( br != null ) { br.Close(); }
            if ( fs != null ) { fs.Close(); }

            return  ret_cod;
        }

        // アクション定義ファイルのファイルオープン
        private void meOpen_Click( object sender, EventArgs e )
        {

            // 変更点があれば、保存するか聞く
            DialogResult ret;

            // Yes runs Save As, No discards the changes, and Cancel stops before the open dialog;
            // after Yes the open dialog appears whether or not the save went through.
            if ( m_UpdateFlg )
            {
                string str;
                str = "内容が更新されています。保存しますか?";
                ret = MessageBox.Show( str, "確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
                if ( ret == DialogResult.Cancel )
                {
                    // 別名保存を中断する
                    return;
                }
                if ( ret == DialogResult.Yes )
                {
                    // Save As clears the flag only when the write succeeds.
                    ActnSaveAs();
                }
            }

            // オープンする
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.Filter          = String.Format( "ActionCSファイル(*.{0})|*.{0}|全て(*.*)|*.*", "actn");
            openFileDialog1.InitialDirectory = kankyou.ActnFolderPath;
            // The name is cleared so the dialog does not start with the placeholder name set in
            // InitializeComponent.
            openFileDialog1.FileName        = "";

            ret = openFileDialog1.ShowDialog();
            if ( ret == System.Windows.Forms.DialogResult.OK )
            {
                // ファイルオープン成功
                if ( ActnRead( openFileDialog1.FileName ) == 0 )
                {
                    m_ActnPath = openFileDialog1.FileName;
                    this.Text  = "ActionCS ... " + m_ActnPath;
                    // Clearing the flag here undoes the m_UpdateFlg raised by the change events
                    // that ActnRead's control assignments fired.
                    m_UpdateFlg = false;
                }
            }
        }

        // フォーム表示処理
        private void Form1_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so this drops the dirty flag raised while Form1_Load filled
            // the controls from a command-line file.
            m_UpdateFlg = false;
            // コマンドラインで文書送りを要求されていたら、処理を行う
            if ( m_CmdAutoStartFlg )
            {
                // m_SleepCnt is reset so the auto-start send does not wait; PerformClick then runs
                // the full check and send, plus the delayed close when /e was given.
                m_SleepCnt = 0;
                btSend.PerformClick();
            }
        }

        // 環境設定を行う
        private void meConfigSetup_Click( object sender, EventArgs e )
        {
            CKankyouDlg dlg = new CKankyouDlg();

            // フォーム座標
            dlg.LeftPos = this.Left;
            // The dialog is placed 52 pixels below the form's top edge and receives the form's
            // kankyou; ShowDialog blocks until it closes.
            dlg.TopPos  = this.Top + 52;

            // 環境設定
            dlg.kankyou = kankyou;

            dlg.ShowDialog();
        }

        // 上書き保存
        private void meSave_Click( object sender, EventArgs e )
        {
            // The flag is cleared only when the save succeeded.
            if ( m_ActnPath.Length > 0 )
            {
                if ( ActnWrite( m_ActnPath ) == 0 ) { m_UpdateFlg = false; }
            }
            else
            {
                ActnSaveAs();
            }
        }

        private void raSendSelect2_Click(object sender, EventArgs e)
        {
            // Click is used instead of CheckedChanged. ActnRead sets Checked directly, which
            // raises no Click, so loading a file does not mark the document dirty through these
            // two handlers.
            m_UpdateFlg = true;
        }

        private void raSendSelect1_Click(object sender, EventArgs e)
        {
            m_UpdateFlg = true;
        }

        private void txHostName_TextChanged(object sender, EventArgs e)
        {
            // Each edit handler only sets the dirty flag; the save prompts in Form1_FormClosing,
            // meOpen_Click and Form1_DragDrop read it.
            m_UpdateFlg = true;
        }

        private void nuPortNum_ValueChanged(object sender, EventArgs e)
        {
            m_UpdateFlg = true;
        }

        private void nuDocNum_ValueChanged(object sender, EventArgs e)
        {
            m_UpdateFlg = true;
        }

        private void nuToolNum_ValueChanged(object sender, EventArgs e)
        {
            m_UpdateFlg = true;
        }

        private void txMessage_TextChanged(object sender, EventArgs e)
        {
            m_UpdateFlg = true;
        }

        private void txMemo_TextChanged(object sender, EventArgs e)
        {
            m_UpdateFlg = true;
        }

        private void ckReqDocument_CheckedChanged(object sender, EventArgs e)
        {
            // Document and tool numbers can be edited only while a document is requested;
            // ActnWrite still saves their values when they are disabled.
            nuDocNum.Enabled = ckReqDocument.Checked;
            nuToolNum.Enabled = ckReqDocument.Checked;
            m_UpdateFlg = true;
        }

        private void ckReqMessage_CheckedChanged(object sender, EventArgs e)
        {
            // The message box can be edited only while a message is requested, and its text is
            // still saved when it is disabled.
            txMessage.Enabled = ckReqMessage.Checked;
            m_UpdateFlg = true;
        }

        // アクション定義ファイルのドラッグアンドドロップ
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {

            // 変更点があれば、保存するか聞く
            DialogResult ret;

            // Unlike meOpen_Click, this prompt has no Cancel, so after Yes or No the drop always
            // goes on to load.
            if ( m_UpdateFlg )
            {
                string str;
                str = "";
                if ( m_ActnPath.Length > 0 )
                {
                    str = string.Format( "内容が更新されています。保存しますか?\r\n{0}", m_ActnPath );
                }
                else
                {
                    str = "内容が更新されています。保存しますか?";
                }
                ret = MessageBox.Show( str, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
                if ( ret == DialogResult.Yes )
                {
                    if ( m_ActnPath.Length > 0 )
                    {
                        if ( ActnWrite( m_ActnPath ) == 0 ) { m_UpdateFlg = false; }
                    }
                    else
                    {
                        ActnSaveAs();
                    }
                }
            }


            // ドロップされたファイル
            string[]    fName   = (string[])e.Data.GetData( DataFormats.FileDrop );
            // Only the first dropped file is used, and it must exist; a failed read keeps the
            // previous path, title and flag.
            if ( fName.GetLength(0) >= 1 )
            {
                // 最初に指定されたファイルは存在する
                if ( System.IO.File.Exists(fName[0]) )
                {
                    // ActionCS ファイルを開く
                    if ( ActnRead( fName[0] ) == 0 )
                    {
                        m_ActnPath = fName[0];
                        this.Text  = "ActionCS ... " + m_ActnPath;
                        m_UpdateFlg = false;
                    }
                }
            }
        }

        // アクション定義ファイルのドラッグアンドドロップ
        private void Form1_DragEnter( object sender, DragEventArgs e )
        {
            // ドラッグされた時のイベント
            if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
            {
                // Copy lets the drop be accepted so that Form1_DragDrop is raised; data in any
                // other format gets None.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        // サポートページ への遷移
        private void meSupportWebPage_Click( object sender, EventArgs e )
        {
            System.Diagnostics.Process Proc = new System.Diagnostics.Process();
            // Starting a process with a web address lets the shell open it with the default
            // handler.
            Proc.StartInfo.FileName = "http://support.example/tools/";

            try
            {
                Proc.Start();
            }
            catch( System.Exception )
            {
                // A failed start only gives a short 1200 Hz, 120 ms beep; no message is shown.
                Console.Beep(1200, 120);
            }
        }

        // バージョン情報の表示
        private void meVersion_Click( object sender, EventArgs e )
        {
            // バージョン情報のダイアログを作る
            zallaLin.CVersionDlg dlg = new zallaLin.CVersionDlg();

            // The dialog is filled with the title and program name, then placed 48 pixels below
            // the form's top edge before being shown modally.
            dlg.ProgTitle = "ActionCS [ アクション・シーエス ]\r\nAlarmAcc / DocLaunCS へのリモート指令";
            dlg.ProgName  = "ActionCS";

            // 表示位置の指定
            dlg.LeftPos = this.Left;
            dlg.TopPos  = this.Top + 48;

            // 年度の記入。リリース毎に見直す
            dlg.Nendo   = "2007-2010";

            // ツール名称 と 動作パス名 の指定
            dlg.PassVersion = m_PassVersion;

            dlg.ShowDialog();

        }

        // フォルダ確認で指定されたパス(ファイル名のない)で起動する
        private int StartOpenFolder( string path )
        {
            // Returns 0 when a program was started, -1 when the configured tool failed, and -2
            // when the explorer fallback was missing or failed.
            int  ret_cod = 0;

            string              str;
            str = "";

            // The configured tool is used only when its switch is on and its file exists;
            // otherwise explorer.exe under WINDIR is tried.
            if ( kankyou.ToolFileMg.SwFlg && System.IO.File.Exists( kankyou.ToolFileMg.ToolPath ) )
            {
                try
                {
                    System.Diagnostics.Process  Proc = new System.Diagnostics.Process();
                    Proc.StartInfo.FileName = kankyou.ToolFileMg.ToolPath;
                    // Without "%", the path is quoted and put first, followed by any extra
                    // parameters: path C:\App with ToolParaSw "/n" gives "\"C:\App\" /n". With
                    // "%", every % is replaced by the unquoted path, so "/select,%" gives
                    // "/select,C:\App".
                    if ( kankyou.ToolFileMg.ToolParaSw.IndexOf( "%" ) == -1 )
                    {
                        if ( kankyou.ToolFileMg.ToolParaSw.Length == 0 )
                        {
                            Proc.StartInfo.Arguments = "\"" + path + "\"";
                        }
                        else
                        {
                            Proc.StartInfo.Arguments = "\"" + path + "\" " + kankyou.ToolFileMg.ToolParaSw;
                        }
                    }
                    else
                    {
                        Proc.StartInfo.Arguments = kankyou.ToolFileMg.ToolParaSw.Replace( "%", path );
                    }
                    // Mado follows structTOOL: 0 starts the tool minimised, 2 maximised, 3 hidden,
                    // and any other value normal.
                    switch ( kankyou.ToolFileMg.Mado )
                    {
                        case 0:
                            Proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                            break;

                        case 2:
                            Proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                            break;

                        case 3:
                            Proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                            break;

                        default:
                            Proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                            break;
                    }
                    Proc.Start();
                    int id = Proc.Id;
                }
                catch( System.Exception )
                {
                    str  = string.Format( "ファイルのアクセスエラーが生じました。\r\nツールパス名:{0}\r\nフォルダパス名:{1}\r\n\r\n",
                               kankyou.ToolFileMg.ToolPath, path );
                    str += "この処理をキャンセルします。";
                    MessageBox.Show( str, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    ret_cod = -1;
                }
            }
            else
            {
                // 環境定義が無い時、(Explorer.exe)を起動する
                try
                {
                    string        FullPath;
                    // WINDIR gives the Windows folder, and the folder path is passed unquoted as
                    // explorer's argument.
                    FullPath = System.Environment.GetEnvironmentVariable( "WINDIR" ) + "\\explorer.exe";
                    if ( System.IO.File.Exists( FullPath ) )
                    {
                        System.Diagnostics.Process  Proc = new System.Diagnostics.Process();
                        Proc.StartInfo.FileName = FullPath;
                        Proc.StartInfo.Arguments = path;
                        Proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                        Proc.Start();
                        int id = Proc.Id;
                    }
                    else
                    {
                        str  = "ファイル管理ツール(Explorer.exe)を見つけられません。\r\n";
                        str += "環境設定-外部ツールでファイル管理ツールの指定を行ってください。\r\n";
                        MessageBox.Show( str, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                        ret_cod = -2;
                    }
                }
                catch( System.Exception )
                {
                    str  = string.Format( "ファイルのアクセスエラーが生じました。\r\nフォルダパス名:{0}\r\n\r\n", path );
                    str += "この処理をキャンセルします。";
                    MessageBox.Show( str, "エラー・確認", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    ret_cod = -2;
                }
            }
            return ret_cod;
        }

        // インストールフォルダを開く
        private void meInsFolderOpen_Click( object sender, EventArgs e )
        {
            // Application.StartupPath is the folder of the running executable.
            StartOpenFolder( Application.StartupPath );
        }

        // インストールフォルダを開いて終了する
        private void meInsFolderOpenExit_Click( object sender, EventArgs e )
        {
            StartOpenFolder( Application.StartupPath );
            // Close runs even when opening the folder failed, and it still goes through
            // Form1_FormClosing and its save prompt.
            Close();
        }

    }
}
