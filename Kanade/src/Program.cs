/*
 * Starts a fixed executable beside the running assembly with the argument "kanade". If that
 * throws, the message and the attempted path are appended, timestamped, to an error log under the
 * user's Personal folder.
 */
using System;
using System.Text;

namespace Kanade
{
    class Program
    {
        static void Main(string[] args)
        {
            // Declared before the try so the catch can report the path; it is still empty if the
            // failure comes earlier.
            string strAssPath = string.Empty;
            try
            {
                string strAssDir = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // Keeps the text before the last backslash, so C:\App\x.exe becomes C:\App.
                strAssDir = strAssDir.Substring(0, strAssDir.LastIndexOf("\\"));
                strAssPath = strAssDir + "\\LetsMoveV6.exe";

                System.Diagnostics.Process.Start(strAssPath, "kanade");
            }
            catch (Exception e)
            {
                string strErr = e.Message;
                strErr = strErr + "  " + strAssPath;
                Program.CSError(strErr);
            }
        }

        /// <summary>
        /// エラーログ出力メソッド
        /// </summary>
        /// <param name="strMess">出力メッセージ</param>
        public static void CSError(string strMess)
        {
            string filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            filePath += "\\Avalon\\かなでてみよう！V6\\";
            
            // CreateDirectory also creates any missing parent folders of the nested path.
            if (!System.IO.Directory.Exists(filePath))
            {
                System.IO.Directory.CreateDirectory(filePath);
            }
            filePath += "error.log";

            string strLog = string.Empty;
            // The timestamp stops at minutes, with no seconds.
            strLog += string.Format("{0}年{1}月{2}日{3}時{4}分 : ",
                                        System.DateTime.Now.Year,
                                        System.DateTime.Now.Month,
                                        System.DateTime.Now.Day,
                                        System.DateTime.Now.Hour,
                                        System.DateTime.Now.Minute);
            strLog += strMess + "\r\n";

            // Write errors are swallowed here, so a failure to log does not reach Main.
            try
            {
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("SHIFT_JIS");
                // Passing true appends to an existing log rather than overwriting it.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(filePath, true, enc))
                {
                    writer.Write(strLog);
                    writer.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
