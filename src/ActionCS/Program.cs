/*
 * Starts the program by running Form1 on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace ActionCS
{
    static class Program
    {
        // アプリケーションのメイン エントリ ポイント
        [STAThread]
        static void Main()
        {
            Application.Run( new Form1() );
        }
    }
}
