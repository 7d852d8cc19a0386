using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ActionCS.Tests
{
    public class SendTests
    {
        // Fills the form, sends with 送信, and returns the dialogs seen.
        static List<string> Send( Form1 form, int mode, string host, int port,
            bool document, int docnum, int toolnum, bool message, string text )
        {
            Ui.Fill( form, mode, host, port, document, docnum, toolnum, message, text );
            return Ui.Dialogs( () => Ui.Get<Button>( form, "btSend" ).PerformClick() );
        }

        static int Port( TcpListener listener )
        {
            // The listener was bound to port 0, so the real port is read back from its endpoint.
            return ( (IPEndPoint)listener.LocalEndpoint ).Port;
        }

        // Sends through a shown Form1 to a listener on 127.0.0.1; returns the dialogs seen, what
        // arrived (null for nothing) and the form's sender name.
        static ( List<string> Seen, string Received, string Sender ) Exchange( int mode, string host,
            bool document, int docnum, int toolnum, bool message, string text )
        {
            // The lambda fills these fields through its closure; each one stays null if nothing
            // sets it.
            var result = ( Seen: (List<string>)null, Received: (string)null, Sender: (string)null );
            var listener = new TcpListener( IPAddress.Loopback, 0 );
            listener.Start();
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                result.Seen = Send( form, mode, host, Port( listener ), document, docnum, toolnum, message, text );
                result.Sender = Ui.Get<CKankyou>( form, "kankyou" ).SenderName;
                form.Dispose();
            } );
            // Pending is false when no connection waits, so Received stays null, as
            // EmptyHost_WarnsAndSendsNothing expects.
            if ( listener.Pending() ) { result.Received = Ui.Receive( listener ); }
            listener.Stop();
            return result;
        }

        [Fact]
        public void AlarmAcc_SendsDocumentAndMessage()
        {
            var sent = Exchange( 1, "127.0.0.1", true, 5, 2, true, "警報テスト" );
            Assert.Empty( sent.Seen );
            // Mode 1 sends lines ended by "\n", with the document number padded to two digits: 5
            // becomes "05". The tool number is not sent.
            Assert.Equal( "#lOGIC=1$lOGIC#Sender=" + sent.Sender + "\n#Message=警報テスト\n#Level=05\n", sent.Received );
        }

        [Fact]
        public void DocLaunCS_SendsDocumentAndToolWithoutMessage()
        {
            var sent = Exchange( 2, "127.0.0.1", true, 1234, 3, false, "送らない" );
            // Mode 2 closes each field with a $ tag. The number is sent unpadded (1234), and with
            // the message box off no message field appears.
            Assert.Equal( "#lOGIC=2$lOGIC#sENDER=" + sent.Sender + "$sENDER#tOOLNUM=3$tOOLNUM#lEVEL=1234$lEVEL", sent.Received );
        }

        [Fact]
        public void AlarmAcc_DocumentOutOfRange_SendsTheMessageAlone()
        {
            var sent = Exchange( 1, "127.0.0.1", true, 50, 0, true, "範囲外" );
            // A document number of 50 leaves Level empty, but the message is still sent.
            Assert.Equal( "#lOGIC=1$lOGIC#Sender=" + sent.Sender + "\n#Message=範囲外\n#Level=\n", sent.Received );
        }

        [Fact]
        public void EmptyHost_WarnsAndSendsNothing()
        {
            var sent = Exchange( 2, "", true, 1, 1, true, "x" );
            // An empty host must give one warning and open no connection.
            Assert.Equal( new[] { "指定未完" }, sent.Seen );
            Assert.Null( sent.Received );
        }

        [Fact]
        public void NothingListening_ShowsTheSendError()
        {
            Ui.Run( () =>
            {
                var listener = new TcpListener( IPAddress.Loopback, 0 );
                listener.Start();
                int port = Port( listener );
                // Stopping the listener frees its port, so the send finds nothing listening there.
                listener.Stop();
                Form1 form = Ui.Show();
                var seen = Send( form, 1, "127.0.0.1", port, false, 0, 0, true, "x" );

                Assert.Equal( new[] { "送信エラー" }, seen );
                form.Dispose();
            } );
        }

        // /e=N: after a successful send the window closes N seconds later (then the sound's second).
        [Fact]
        public void AutoExit_WaitsTheDelayInSeconds()
        {
            Ui.Run( () =>
            {
                var listener = new TcpListener( IPAddress.Loopback, 0 );
                listener.Start();
                Form1 form = Ui.Show();
                // These two fields are set as /e=1 would set them, without starting through the
                // command line.
                Ui.Set( form, "m_CmdAutoExitFlg", true );
                Ui.Set( form, "m_ExitDelay", 1 );
                var watch = Stopwatch.StartNew();
                Send( form, 2, "127.0.0.1", Port( listener ), false, 0, 0, true, "x" );

                Assert.True( watch.ElapsedMilliseconds >= 2000, watch.ElapsedMilliseconds + " ms" );
                // Visible false shows the window closed after the wait.
                Assert.False( form.Visible );
                listener.Stop();
            } );
        }

        // The program as users run it: a saved definition file, sent at once, closed by itself.
        [Fact]
        public void CommandLine_SendsTheFileAndExits()
        {
            string actn = Path.Combine( Path.GetTempPath(), "cmdline-test.actn" );
            var listener = new TcpListener( IPAddress.Loopback, 0 );
            listener.Start();
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                Ui.Fill( form, 2, "127.0.0.1", Port( listener ), false, 0, 0, true, "自動送信" );
                Assert.Equal( 0, Ui.Call( form, "ActnWrite", actn ) );
                form.Dispose();
            } );

            // xunit runs a shadow copy of the assemblies: start the built program itself
            string exe = new Uri( typeof( Form1 ).Assembly.CodeBase ).LocalPath;
            // Runs the program under mono with the .actn path and the switches /g and /e=0. Output
            // is not redirected, so UseShellExecute is false.
            using ( var proc = Process.Start( new ProcessStartInfo( "mono", "\"" + exe + "\" \"" + actn + "\" /g /e=0" ) { UseShellExecute = false } ) )
            {
                // Up to 30 s is allowed to receive, then 20 s for the process to close by itself.
                string got = Ui.Receive( listener, 30000 );
                Assert.True( proc.WaitForExit( 20000 ), "the program did not close" );
                Assert.EndsWith( "$sENDER#mESSAGE=自動送信$mESSAGE", got );
            }
            listener.Stop();
        }
    }
}
