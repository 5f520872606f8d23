using System;

namespace MdiTest
{
    /// <summary>
    /// スタブ：kanade/gassou の引き渡し先 MdiTest.exe の代わり（本物はこのリポジトリにない）。
    /// 受け取った引数を標準出力に書くだけ。
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine(string.Join(" ", args));
        }
    }
}
