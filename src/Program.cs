/*
 * Reads the screensaver mode from the first argument and opens the matching forms, then runs the
 * message loop until a form ends it.
 */
using System;
using System.Windows.Forms;

namespace webscrsvr
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// Windows はスクリーンセーバーを /s（表示）、/p &lt;hwnd&gt;（プレビュー）、/c（設定）で起動します。
        /// /c には /c:&lt;hwnd&gt; の形もあり、大文字で渡されることもあります。引数なしは設定です。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string strMode = "/c";
            if (args.Length > 0)
            {
                // Lowercasing lets /S match, and the StartsWith tests below also accept forms such
                // as /c:1234.
                strMode = args[0].ToLowerInvariant();
            }

            if (strMode.StartsWith("/s"))
            {
                // スクリーンごとに全画面で表示
                foreach (Screen screen in Screen.AllScreens)
                {
                    new frmBrowser(screen.Bounds).Show();
                }
                // Run without a main form keeps the loop going when any one window closes; it ends
                // only when Application.Exit is called.
                Application.Run();
            }
            else if (strMode.StartsWith("/p") && args.Length > 1)
            {
                Application.Run(new frmBrowser(new IntPtr(long.Parse(args[1]))));
            }
            else
            {
                Application.Run(new frmOption());
            }
        }
    }
}
