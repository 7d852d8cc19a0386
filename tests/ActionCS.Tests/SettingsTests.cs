/*
 * Tests the settings dialog opened from meConfigSetup, and StartOpenFolder, which runs either the
 * configured tool or explorer.exe under WINDIR. Script writes a shell script that records its
 * arguments in a file. Waited polls for that file, so the tests can check how a started process
 * was called.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ActionCS.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsDialog_OkWritesBack_CancelChangesNothing()
        {
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                ToolStripMenuItem menu = Ui.Get<ToolStripMenuItem>( form, "meConfigSetup" );
                int top = -1;
                // The handler edits every control in the open dialog and presses OK, recording
                // where the dialog appeared.
                Ui.Dialogs( () => menu.PerformClick(), dlg =>
                {
                    top = dlg.Top;
                    Ui.Get<TextBox>( dlg, "txActnFolderPath" ).Text = "/srv/actn";
                    Ui.Get<CheckBox>( dlg, "ckToolSwFlg" ).Checked = true;
                    Ui.Get<TextBox>( dlg, "txToolName" ).Text = "ファイラ";
                    // Selecting "2:最大化" must store Mado 2, its leading digit.
                    Ui.Get<ComboBox>( dlg, "cbToolMado" ).SelectedItem = "2:最大化";
                    Ui.Get<TextBox>( dlg, "txToolPath" ).Text = "/usr/bin/filer";
                    Ui.Get<TextBox>( dlg, "txToolParaSw" ).Text = "-o %";
                    Ui.Get<Button>( dlg, "btOK" ).PerformClick();
                } );
                CKankyou kankyou = Ui.Get<CKankyou>( form, "kankyou" );
                var expected = new CKankyou.structTOOL { SwFlg = true, Name = "ファイラ", Mado = 2, ToolPath = "/usr/bin/filer", ToolParaSw = "-o %" };
                // The dialog is expected to open 52 pixels below the form's top.
                Assert.Equal( form.Top + 52, top );
                Assert.Equal( "/srv/actn", kankyou.ActnFolderPath );
                Assert.Equal( expected, kankyou.ToolFileMg );

                string shown = null;
                Ui.Dialogs( () => menu.PerformClick(), dlg =>
                {
                    // Reopening must show the values saved by OK, proving Load reads them back.
                    shown = Ui.Get<ComboBox>( dlg, "cbToolMado" ).Text + " " + Ui.Get<TextBox>( dlg, "txToolPath" ).Text;
                    Ui.Get<TextBox>( dlg, "txActnFolderPath" ).Text = "/elsewhere";
                    Ui.Get<CheckBox>( dlg, "ckToolSwFlg" ).Checked = false;
                    Ui.Get<Button>( dlg, "btCancel" ).PerformClick();
                } );
                Assert.Equal( "2:最大化 /usr/bin/filer", shown );
                // After Cancel, the object must keep the OK values even though the controls were
                // changed.
                Assert.Equal( "/srv/actn", kankyou.ActnFolderPath );
                Assert.Equal( expected, kankyou.ToolFileMg );
                form.Dispose();
            } );
        }

        // A tool that writes the arguments it was given to a file, for StartOpenFolder to run.
        static string Script( string dir, string name, string output )
        {
            Directory.CreateDirectory( dir );
            string path = Path.Combine( dir, name );
            // "$*" joins all arguments, so the file holds the full argument line.
            File.WriteAllText( path, "#!/bin/sh\necho \"$*\" > " + output + "\n" );
            // Deleting the old output first keeps Waited from reading a file left by an earlier
            // run.
            File.Delete( output );
            System.Diagnostics.Process.Start( "chmod", "+x " + path ).WaitForExit();
            return path;
        }

        static string Waited( string output )
        {
            // Polls up to 100 times at 50 ms, about 5 s. The extra 100 ms gives the script time to
            // finish writing. If the file never appears, ReadAllText throws.
            for ( int i = 0; i < 100 && !File.Exists( output ); i++ ) { Thread.Sleep( 50 ); }
            Thread.Sleep( 100 );
            return File.ReadAllText( output ).Trim();
        }

        [Fact]
        public void InstallFolderMenu_RunsTheConfiguredToolOnTheProgramFolder()
        {
            string output = Path.Combine( Path.GetTempPath(), "tool-args.txt" );
            string tool = Script( Path.Combine( Path.GetTempPath(), "tool" ), "filer.sh", output );
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                CKankyou kankyou = Ui.Get<CKankyou>( form, "kankyou" );
                // The % in ToolParaSw is expected to be replaced by the program folder.
                kankyou.ToolFileMg = new CKankyou.structTOOL { SwFlg = true, Mado = 1, ToolPath = tool, ToolParaSw = "--open %" };
                Ui.Get<ToolStripMenuItem>( form, "meInsFolderOpen" ).PerformClick();

                Assert.Equal( "--open " + Application.StartupPath, Waited( output ) );
                form.Dispose();
            } );
        }

        [Fact]
        public void OpenFolder_WithoutTool_RunsExplorer_ElseWarns()
        {
            string output = Path.Combine( Path.GetTempPath(), "explorer-args.txt" );
            string windir = Path.Combine( Path.GetTempPath(), "windir" );
            Script( windir, "explorer.exe", output );
            string old = Environment.GetEnvironmentVariable( "WINDIR" );
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                CKankyou kankyou = Ui.Get<CKankyou>( form, "kankyou" );
                // SwFlg is false, so the tool must be ignored even though a path is set.
                kankyou.ToolFileMg = new CKankyou.structTOOL { SwFlg = false, ToolPath = "/bin/true", ToolParaSw = "%" };

                // WINDIR points to a folder whose explorer.exe is the recording script.
                Environment.SetEnvironmentVariable( "WINDIR", windir );
                Assert.Equal( 0, Ui.Call( form, "StartOpenFolder", "/srv/folder" ) );
                Assert.Equal( "/srv/folder", Waited( output ) );

                // With no explorer.exe under WINDIR, StartOpenFolder must return -2 and show one
                // warning.
                Environment.SetEnvironmentVariable( "WINDIR", Path.Combine( windir, "none" ) );
                object ret = null;
                var seen = Ui.Dialogs( () => ret = Ui.Call( form, "StartOpenFolder", "/srv/folder" ) );
                Assert.Equal( -2, ret );
                Assert.Equal( new[] { "エラー・確認" }, seen );
                form.Dispose();
            } );
            Environment.SetEnvironmentVariable( "WINDIR", old );
        }
    }
}
