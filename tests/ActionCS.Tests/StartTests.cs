/*
 * Tests start-up placement from Action.cfg, the version dialog and the support page menu. Each
 * test shows a Form1 inside Ui.Run and checks where the form or its dialog appears or what it
 * shows.
 */
using System.Windows.Forms;
using Xunit;

namespace ActionCS.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_PutsTheWindowWhereActionCfgSaysIt()
        {
            Ui.Run( () =>
            {
                var saved = new CKankyou { LeftPos = 123, TopPos = 87 };
                // Action.cfg is written before the form is built, so the new window must open at
                // 123, 87.
                Assert.Equal( 0, saved.CfgWright() );

                Form1 form = Ui.Show();
                Assert.Equal( 123, form.Left );
                Assert.Equal( 87, form.Top );
                Assert.True( form.Visible );
                form.Dispose();
            } );
        }

        [Fact]
        public void VersionMenu_OpensTheVersionDialogBelowTheForm()
        {
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                int top = -1;
                string version = null;
                var seen = Ui.Dialogs( () => Ui.Get<ToolStripMenuItem>( form, "meVersion" ).PerformClick(), dlg =>
                {
                    top = dlg.Top;
                    version = Ui.Get<Label>( dlg, "laVersion" ).Text;
                    dlg.Close();
                } );

                System.Version v = typeof( Form1 ).Assembly.GetName().Version;
                Assert.Equal( new[] { "バージョン情報" }, seen );
                // The version dialog is expected 48 pixels below the form's top.
                Assert.Equal( form.Top + 48, top );
                Assert.Equal( string.Format( "ActionCS Version: {0}.{1:d2}.{2} {3}", v.Major, v.Minor, v.Build, v.Revision ), version );
                form.Dispose();
            } );
        }

        // Mono here has no handler for the page's URL: the failure ends in the handler's beep.
        [Fact]
        public void SupportPage_FailureToOpenIsCaught()
        {
            Ui.Run( () =>
            {
                Form1 form = Ui.Show();
                var seen = Ui.Dialogs( () => Ui.Get<ToolStripMenuItem>( form, "meSupportWebPage" ).PerformClick() );
                // No dialog appears and the form stays open.
                Assert.Empty( seen );
                Assert.True( form.Visible );
                form.Dispose();
            } );
        }
    }
}
