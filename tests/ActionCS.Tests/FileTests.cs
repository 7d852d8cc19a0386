/*
 * xUnit tests that save and open definition files through Form1, check the prompts about unsaved
 * changes, and check Action.cfg as written and read by CKankyou. Each test does its form work
 * inside Ui.Run. Private members are reached by name through the Ui helpers. Fields flattens the
 * compared controls into one string, so two forms can be compared in a single assertion. Filled
 * builds a form whose values all depend on mode, so the two theory cases store different data.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ActionCS.Tests
{
    public class FileTests
    {
        /// <summary>
        /// These are the control names Fields reads, grouped by the property each control type
        /// exposes: Text, Value or Checked.
        /// </summary>
        static readonly string[] Texts = { "txHostName", "txMessage", "txMemo" };
        static readonly string[] Numbers = { "nuPortNum", "nuDocNum", "nuToolNum" };
        static readonly string[] Checks = { "ckReqDocument", "ckReqMessage" };
        static readonly string[] Modes = { "raSendSelect1", "raSendSelect2" };

        /// <summary>
        /// Builds "name=value;" pairs in a fixed order, for example "txHostName=receiver-1;". Equal
        /// strings therefore mean every listed field matches.
        /// </summary>
        static string Fields( Form1 form )
        {
            string all = "";
            foreach ( string n in Texts ) { all += n + "=" + Ui.Get<TextBox>( form, n ).Text + ";"; }
            foreach ( string n in Numbers ) { all += n + "=" + Ui.Get<NumericUpDown>( form, n ).Value + ";"; }
            foreach ( string n in Checks ) { all += n + "=" + Ui.Get<CheckBox>( form, n ).Checked + ";"; }
            foreach ( string n in Modes ) { all += n + "=" + Ui.Get<RadioButton>( form, n ).Checked + ";"; }
            return all;
        }

        /// <summary>
        /// For mode 1, Ui.Fill gets host "receiver-1", port 5001, document on, number 41, tool 1,
        /// message off and text "定義ファイル 1". Mode 2 flips both flags. The memo holds a CRLF, so
        /// multi-line text is covered too.
        /// </summary>
        static Form1 Filled( int mode )
        {
            Form1 form = Ui.Show();
            Ui.Fill( form, mode, "receiver-" + mode, 5000 + mode, mode == 1, 40 + mode, mode, mode == 2, "定義ファイル " + mode );
            Ui.Get<TextBox>( form, "txMemo" ).Text = "覚書\r\n" + mode;
            return form;
        }

        [Theory]
        [InlineData( 1 )]
        [InlineData( 2 )]
        public void Save_ThenOpen_GivesBackEveryField( int mode )
        {
            // The file name has one path per mode, so the two cases never read each other's file.
            string path = Path.Combine( Path.GetTempPath(), "roundtrip-" + mode + ".actn" );
            Ui.Run( () =>
            {
                Form1 saved = Filled( mode );
                // Giving the form a file path first points the save at that file. The test then
                // expects the save to clear m_UpdateFlg.
                Ui.Set( saved, "m_ActnPath", path );
                Ui.Get<ToolStripMenuItem>( saved, "meSave" ).PerformClick();
                Assert.False( Ui.Get<bool>( saved, "m_UpdateFlg" ) );

                Form1 opened = Ui.Show();
                // ActnRead is expected to return 0 on success, and the fresh form must then match
                // the saved one field for field.
                Assert.Equal( 0, Ui.Call( opened, "ActnRead", path ) );
                Assert.Equal( Fields( saved ), Fields( opened ) );
                saved.Dispose();
                opened.Dispose();
            } );
        }

        [Fact]
        public void WrongHeader_IsRefusedAndChangesNothing()
        {
            string path = Path.Combine( Path.GetTempPath(), "wrong-header.actn" );
            Ui.Run( () =>
            {
                Form1 form = Filled( 1 );
                string before = Fields( form );
                // a header of another length, and one of the right length with another prefix
                foreach ( string header in new[] { "Other_actn_002", "OtherApp_actn_002" } )
                {
                    // BinaryWriter writes each string with a length prefix, so this imitates the
                    // start of a file: a header, a host and an int.
                    using ( var bw = new BinaryWriter( File.Create( path ) ) ) { bw.Write( header ); bw.Write( "host" ); bw.Write( 1 ); }
                    object ret = null;
                    var seen = Ui.Dialogs( () => ret = Ui.Call( form, "ActnRead", path ) );
                    // Each bad header must return 1 and show one error dialog. The unchanged
                    // fields show the read stops before any control is assigned.
                    Assert.Equal( 1, ret );
                    Assert.Equal( new[] { "エラー" }, seen );
                    Assert.Equal( before, Fields( form ) );
                }
                form.Dispose();
            } );
        }

        [Fact]
        public void DroppedFile_AsksToSaveChangesThenOpens()
        {
            string path = Path.Combine( Path.GetTempPath(), "dropped.actn" );
            Ui.Run( () =>
            {
                Form1 saved = Filled( 2 );
                Assert.Equal( 0, Ui.Call( saved, "ActnWrite", path ) );

                Form1 form = Ui.Show();
                // Editing the memo makes the form count as changed, so the drop must ask first.
                Ui.Get<TextBox>( form, "txMemo" ).Text = "unsaved";
                var drop = new DragEventArgs( new DataObject( DataFormats.FileDrop, new[] { path } ), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy );
                // Answering No drops the unsaved edit. The dropped file is then loaded, and the
                // title shows its path.
                var seen = Ui.Dialogs( () => Ui.Call( form, "Form1_DragDrop", form, drop ), dlg => dlg.DialogResult = DialogResult.No );

                Assert.Equal( new[] { "確認" }, seen );
                Assert.Equal( Fields( saved ), Fields( form ) );
                Assert.Equal( "ActionCS ... " + path, form.Text );
                saved.Dispose();
                form.Dispose();
            } );
        }

        [Fact]
        public void CancelledOrFailedSave_KeepsTheChangesUnsaved()
        {
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                Ui.Get<TextBox>( form, "txMemo" ).Text = "unsaved";
                // Yes to the save prompt, then the Save As and open dialogs cancelled
                System.Action<Form> yesThenCancel = dlg => { if ( dlg.Text == "確認" ) { dlg.DialogResult = DialogResult.Yes; } else { dlg.Close(); } };
                // The prompt is answered Yes, then the Save As dialog and the open dialog are
                // closed. That is three dialogs, and the change stays flagged as unsaved.
                Assert.Equal( 3, Ui.Dialogs( () => Ui.Get<ToolStripMenuItem>( form, "meOpen" ).PerformClick(), yesThenCancel ).Count );
                Assert.True( Ui.Get<bool>( form, "m_UpdateFlg" ) );

                // a dropped file that is not there, after the same answers
                var drop = new DragEventArgs( new DataObject( DataFormats.FileDrop, new[] { "/missing.actn" } ), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy );
                // Here only two dialogs are expected against three for the menu, and m_UpdateFlg
                // must still be set.
                Assert.Equal( 2, Ui.Dialogs( () => Ui.Call( form, "Form1_DragDrop", form, drop ), yesThenCancel ).Count );
                Assert.True( Ui.Get<bool>( form, "m_UpdateFlg" ) );

                // 上書き保存 into a folder that does not exist
                Ui.Set( form, "m_ActnPath", "/missing/saved.actn" );
                // The folder does not exist, so the write fails. One error dialog is expected and
                // the flag stays set.
                Assert.Equal( new[] { "エラー" }, Ui.Dialogs( () => Ui.Get<ToolStripMenuItem>( form, "meSave" ).PerformClick() ) );
                Assert.True( Ui.Get<bool>( form, "m_UpdateFlg" ) );

                // closing with Yes to the same failing write keeps the window and its changes
                Assert.Equal( new[] { "確認", "エラー" }, Ui.Dialogs( () => form.Close(), yesThenCancel ) );
                // A failed save during closing must cancel the close, so the form is not disposed.
                Assert.False( form.IsDisposed );
                Assert.True( Ui.Get<bool>( form, "m_UpdateFlg" ) );
                form.Dispose();
            } );
        }

        [Fact]
        public void Exit_WritesTheWindowPositionToActionCfg()
        {
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                form.Location = new System.Drawing.Point( 141, 63 );
                // DoEvents lets the move be processed before Exit reads the position.
                Application.DoEvents();
                Ui.Get<ToolStripMenuItem>( form, "meExit" ).PerformClick();

                Assert.True( form.IsDisposed );
                // A new CKankyou reads Action.cfg when it is built, so its positions show what
                // Exit wrote.
                var read = new CKankyou();
                Assert.Equal( 141, read.LeftPos );
                Assert.Equal( 63, read.TopPos );
            } );
        }

        [Fact]
        public void ActionCfg_IsReadBackByANewCKankyou()
        {
            Ui.Run( () =>
            {
                var written = new CKankyou { LeftPos = 10, TopPos = 20, ActnFolderPath = "/srv/actn" };
                written.ToolFileMg = new CKankyou.structTOOL { SwFlg = true, Name = "ファイラ", Mado = 2, ToolPath = "/usr/bin/filer", ToolParaSw = "-o %" };
                // CfgWright is expected to return 0 when the write succeeds.
                Assert.Equal( 0, written.CfgWright() );

                var read = new CKankyou();
                Assert.Equal( "/srv/actn", read.ActnFolderPath );
                Assert.Equal( written.ToolFileMg, read.ToolFileMg );
                Assert.Equal( 20, read.TopPos );
            } );
        }

        [Fact]
        public void OlderActionCfg_KeepsTheToolDefaults()
        {
            Ui.Run( () =>
            {
                string cfg = Path.Combine( Application.StartupPath, "Action.cfg" );
                using ( var bw = new BinaryWriter( File.Create( cfg ) ) )
                {
                    // This is the older layout: its own header, then left, top and folder, with no
                    // tool settings.
                    bw.Write( "ActionCS_001" ); bw.Write( 30 ); bw.Write( 40 ); bw.Write( "/srv/old" );
                }
                CKankyou kankyou = null;
                System.Collections.Generic.List<string> seen;
                try { seen = Ui.Dialogs( () => kankyou = new CKankyou() ); }
                finally { File.Delete( cfg ); }     // the next start would show the notice again

                Assert.Equal( new[] { "バージョンアップ お知らせメッセージ" }, seen );
                Assert.Equal( 30, kankyou.LeftPos );
                Assert.Equal( "/srv/old", kankyou.ActnFolderPath );
                // The tool settings must equal structTOOL(false), while the older fields are still
                // read.
                Assert.Equal( new CKankyou.structTOOL( false ), kankyou.ToolFileMg );
            } );
        }
    }
}
