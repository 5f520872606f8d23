/*
 * Starts LetsMoveV6.exe from the running assembly's own folder with the argument "gassou". Any
 * failure while doing so is appended to an error log under the user's Documents folder.
 */
using System;
using System.Text;
using System.IO;

namespace Gassou
{
    class Program
    {
        static void Main(string[] args)
        {
            // Declared outside the try so the catch can report the attempted path; it stays empty
            // if the failure happens before the path is built.
            string path = string.Empty;

            // If the assembly location has no backslash, LastIndexOf returns -1 and Substring
            // throws; that exception is logged here too.
            try
            {
                //起動するEXEのフルパスを取得
                string myDir = System.Reflection.Assembly.GetExecutingAssembly().Location;

                //最後のファイル名を除く要素を取得
                myDir = myDir.Substring(0, myDir.LastIndexOf("\\"));

                //パスと引数指定
                path = myDir + "\\LetsMoveV6.exe";

                //外部アプリ実行
                System.Diagnostics.Process.Start(path, "gassou");

            }
            catch (Exception err)
            {
                string strMess = err.Message;
                strMess = strMess + "  " + path;

                CSError(strMess);
            }

        }


        /// <summary>
        /// Appends one timestamped line per call to the error log, creating the folder if needed.
        /// </summary>
        public static void CSError(string strMess)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            path = path + "\\SampleWorks\\かなでてみよう！V6\\";

            if (Directory.Exists(path) == false)
            {
                Directory.CreateDirectory(path);
            }

            path = path + "error.log";

            string strLog = string.Empty;

            // Minutes are not zero-padded, so 9:05 is written as 9時5分.
            strLog = strLog + string.Format("{0}年{1}月{2}日{3}時{4}分 : ", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute);
            strLog = strLog + strMess;
            strLog = strLog + "\r\n";

            // Any failure to encode or write is swallowed, so logging never throws back into Main.
            try
            {
                Encoding sjisEnc = Encoding.GetEncoding("SHIFT_JIS");

                // The true argument appends, which keeps earlier entries.
                using (StreamWriter oStreamWriter = new StreamWriter(path, true, sjisEnc))
                {
                    oStreamWriter.Write(strLog);
                    oStreamWriter.Close();
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
