/*
 * Starts the application: it refuses a second instance, reads one optional command-line argument,
 * and either hands off to MdiTest.exe or shows Form1. For "kanade" or "gassou" it checks the
 * license and then launches the other executable in place of Form1. Otherwise it checks the
 * license, shows a splash form and opens Form1 with the check's results.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace LetsMoveV6
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // ２重起動チェック
            Process[] ps = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            // The returned list includes the current process, so more than one entry means another
            // process with the same name is already running.
            if (ps.Length > 1)
            {
                MessageShow mm = new MessageShow();
                mm.mess = "２重起動です。";
                mm.ShowDialog();
                Application.Exit();
                // Application.Run has not started yet, so this return is what ends the program.
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            #region アクセスパスを決める
            string mess = "V8";
            int version = 0;
            string kind ="";

            // 引数チェック
            string[] args = Environment.GetCommandLineArgs();
            // Only exactly one argument is examined; otherwise version stays 0.
            if (args.Length == 2)
            {
                // args[0] is the executable path, so args[1] is the user's argument; comparisons
                // are case-sensitive.
                kind = args[1] ;
                if (kind == "story")
                {
                    version = 1;
                }
                else if (kind == "kanade" || kind == "gassou")
                {
                    CheckPass ck = new CheckPass();
                    int flag = ck.IsOk();
                    // Only results 1 or 2 let startup continue; any other value ends the program
                    // without a message.
                    if (flag != 1 && flag != 2)
                    {
                        Application.Exit();
                        return;
                    }

                    string path = Assembly.GetExecutingAssembly().Location;
                    // Cutting at the last backslash leaves the folder of this executable, so
                    // MdiTest.exe is expected beside it.
                    path = path.Substring(0, path.LastIndexOf("\\"));
                    string str = path + "\\MdiTest.exe";

                    // The argument is "V8,kanade" or "V8,gassou"; this process then exits without
                    // showing Form1.
                    Process.Start(str, mess + "," + kind);

                    Application.Exit();
                    return;
                }
            }
            #endregion

            // アプリ起動
            Form1 f = new Form1(version);
            // isSchool is fixed to false here, so the normal-mode branch is the one taken.
            bool isSchool = false;
            f.IsSchool = isSchool;
            if (!isSchool)
            {
                #region 通常モード
                // 期限・ライセンスチェック
                CheckPass ck = new CheckPass();
                int flag = ck.IsOk();
                if (flag != 1 && flag != 2)
                {
                    Application.Exit();
                    return;
                }

                // JkLabel表記，Titleタイトル表記
                f.VersionMess();

                // "story" sets version to 1 and no argument leaves 0, so both of these cases show
                // SplashScreen.
                if (version == 2)
                {
                    // 表示
                    SplashKanade sp = new SplashKanade();
                    sp.Show();
                    sp.Refresh();
                }
                else
                {
                    // 表示
                    SplashScreen sp = new SplashScreen();
                    sp.Show();
                    sp.Refresh();
                }

                // モードセット
                f.SetHonban(flag, ck.EndT);
                #endregion
            }
            else
            {
                #region スクールモード
                if (version == 2)
                {
                    // 表示
                    SplashKanade sp = new SplashKanade();
                    sp.Show();
                    sp.Refresh();
                    sp.Mess2 = mess;
                }
                else
                {
                    // 表示
                    SplashScreen sp = new SplashScreen();
                    sp.Show();
                    sp.Refresh();
                    sp.Mess2 = mess;
                }

                // 起動場所判定セット
                f.SetHonban(mess);
                #endregion
            }
            // Shows Form1 and blocks until it closes.
            Application.Run(f);
        }
    }
}
