/*
 * Entry point: enables visual styles, defaults controls to GDI text rendering, and runs the main
 * form until it closes.
 */
using System;
using System.Windows.Forms;

namespace MisaRen
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
