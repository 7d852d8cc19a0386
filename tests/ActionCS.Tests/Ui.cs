/*
 * Test helpers that drive the program's Windows Forms UI from xUnit tests. Run executes a test
 * body on an STA thread, and the other helpers are called inside it. Get, Set and Call reach named
 * fields and methods by reflection, and Show and Fill open Form1 and set its inputs. Dialogs
 * watches Application.OpenForms, which the whole process shares; this is why test parallelization
 * is turned off. Receive reads everything that one TCP connection sends.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace ActionCS.Tests
{
    // Drives the program's forms as a user would: on an STA thread, by their private
    // controls and handlers, closing the dialogs that a click opens.
    static class Ui
    {
        public static void Run( Action body )
        {
            Exception error = null;
            // An exception caught here is stored rather than left unhandled, because an unhandled
            // exception on a worker thread ends the process instead of failing the test.
            var thread = new Thread( () => { try { body(); } catch ( Exception e ) { error = e; } } );
            thread.SetApartmentState( ApartmentState.STA );
            thread.Start();
            thread.Join();
            // The exception is thrown again on the caller's thread, with the original kept as the
            // inner exception.
            if ( error != null ) { throw new Exception( error.Message, error ); }
        }

        public static T Get<T>( object owner, string name )
        {
            // GetField returns null for an unknown name, which gives a NullReferenceException
            // here; a wrong T gives an InvalidCastException.
            return (T)owner.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).GetValue( owner );
        }

        public static void Set( object owner, string name, object value )
        {
            owner.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).SetValue( owner, value );
        }

        public static object Call( object owner, string name, params object[] args )
        {
            // An exception thrown by the invoked method comes back wrapped in a
            // TargetInvocationException.
            return owner.GetType().GetMethod( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).Invoke( owner, args );
        }

        // Form1 as Program.Main makes it, shown so that Load and Shown have run.
        public static Form1 Show()
        {
            var form = new Form1();
            form.Show();
            // Processes queued messages, so Shown has run by the time the form is returned.
            Application.DoEvents();
            return form;
        }

        // Fills Form1's controls as a user would.
        public static void Fill( Form1 form, int mode, string host, int port, bool document, int docnum, int toolnum, bool message, string text )
        {
            // Mode 1 selects the first radio button; any other value selects the second.
            Ui.Get<RadioButton>( form, mode == 1 ? "raSendSelect1" : "raSendSelect2" ).Checked = true;
            Ui.Get<TextBox>( form, "txHostName" ).Text = host;
            // NumericUpDown throws if the value falls outside its Minimum..Maximum.
            Ui.Get<NumericUpDown>( form, "nuPortNum" ).Value = port;
            Ui.Get<CheckBox>( form, "ckReqDocument" ).Checked = document;
            Ui.Get<NumericUpDown>( form, "nuDocNum" ).Value = docnum;
            Ui.Get<NumericUpDown>( form, "nuToolNum" ).Value = toolnum;
            Ui.Get<CheckBox>( form, "ckReqMessage" ).Checked = message;
            Ui.Get<TextBox>( form, "txMessage" ).Text = text;
        }

        // Runs act; each form that opens meanwhile is handed to handle (or just closed) and
        // its caption recorded.
        public static List<string> Dialogs( Action act, Action<Form> handle = null )
        {
            // Forms that were already open are never handled. Each new form is added to this list
            // so that it is handled only once.
            var before = new List<Form>( GetOpen() );
            var seen = new List<string>();
            // This timer ticks on this thread's message loop, so it fires only while act is
            // pumping messages, for example inside a modal dialog's loop.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += ( s, e ) =>
            {
                // Iterates over a copy, because closing a form changes OpenForms.
                foreach ( Form f in new List<Form>( GetOpen() ) )
                {
                    // A form that is not yet visible is left for a later tick.
                    if ( before.Contains( f ) || !f.Visible ) { continue; }
                    before.Add( f );
                    seen.Add( f.Text );
                    if ( handle != null ) { handle( f ); } else { f.Close(); }
                }
            };
            timer.Start();
            try { act(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        // What one connection to the listener carried, decoded as the receivers do.
        public static string Receive( System.Net.Sockets.TcpListener listener, int timeoutMs = 5000 )
        {
            var accept = listener.AcceptTcpClientAsync();
            // Fails the test if nothing connects within timeoutMs.
            Assert.True( accept.Wait( timeoutMs ), "nothing connected" );
            using ( var client = accept.Result )
            using ( var reader = new System.IO.StreamReader( client.GetStream(), System.Text.Encoding.GetEncoding( "shift_jis" ) ) )
            {
                // Returns only after the sender closes the connection.
                return reader.ReadToEnd();
            }
        }

        static IEnumerable<Form> GetOpen()
        {
            foreach ( Form f in Application.OpenForms ) { yield return f; }
        }
    }
}
