/*
 * xUnit tests that run built executables under mono from fresh temporary folders and compare their
 * standard output, and that check Form1's label text directly. Copying MdiTest.exe under another
 * name lets a test see the arguments a launcher passed on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using LetsMoveV6;
using Xunit;

public class ProgramTests
{
    static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

    // 一時フォルダを作り、bin\ のファイルを（コピー元, コピー先）の組でコピーする
    static string Folder(params string[] copies)
    {
        // A GUID name gives each call its own folder; copies are read in pairs, so an odd count
        // throws.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        for (int i = 0; i < copies.Length; i += 2)
        {
            File.Copy(Path.Combine(Bin, copies[i]), Path.Combine(dir, copies[i + 1]));
        }
        return dir;
    }

    // mono 'dir\exe' で起動し、標準出力（起動された MdiTest の分も）を返す
    static string Run(string dir, string exe, string arg = "", string home = null)
    {
        var psi = new ProcessStartInfo("mono", "'" + dir + "\\" + exe + "' " + arg) { UseShellExecute = false, RedirectStandardOutput = true };
        // Lets Mono map the backslash-separated paths used here and inside the programs.
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        if (home != null)
        {
            // Points HOME at the test folder so the launcher's error log lands where the test
            // reads it.
            psi.EnvironmentVariables["HOME"] = home;
        }
        using (Process p = Process.Start(psi))
        {
            // Output is read to the end before waiting, so a full pipe cannot block the child;
            // every run must also exit with code 0.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return output.Trim();
        }
    }

    [Theory]
    [InlineData("StoryMode.exe", "story")]
    [InlineData("Kanade.exe", "kanade")]
    [InlineData("Gassou.exe", "gassou")]
    public void LauncherStartsLetsMoveV6BesideIt(string launcher, string arg)
    {
        string dir = Folder(launcher, launcher, "MdiTest.exe", "LetsMoveV6.exe");
        Assert.Equal(arg, Run(dir, launcher));
    }

    [Theory]
    [InlineData("Kanade.exe", "Avalon")]
    [InlineData("Gassou.exe", "SampleWorks")]
    public void LauncherLogsFailedStart(string launcher, string folder)
    {
        // Only the launcher is copied, so starting LetsMoveV6.exe beside it fails and the
        // Shift-JIS log must name that path.
        string dir = Folder(launcher, launcher);
        Run(dir, launcher, "", dir);
        string log = File.ReadAllText(Path.Combine(dir, folder, "かなでてみよう！V6", "error.log"), Encoding.GetEncoding("shift_jis"));
        Assert.Contains(dir + "\\LetsMoveV6.exe", log);
    }

    // pass.txt がない、または署名が1行目と合わないときは MdiTest を起動せずに終わる
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LetsMoveV6KanadeStopsAtLicenceCheck(bool badPass)
    {
        string dir = Folder("LetsMoveV6.exe", "LetsMoveV6.exe", "MdiTest.exe", "MdiTest.exe");
        if (badPass)
        {
            // Writes an empty first line with a zero-filled signature; with or without this file
            // the run must print nothing.
            File.WriteAllText(Path.Combine(dir, "pass.txt"), "\r\n" + Convert.ToBase64String(new byte[256]));
        }
        Assert.Equal("", Run(dir, "LetsMoveV6.exe", "kanade"));
    }

    [Fact]
    public void Form1ShowsModeLicenceAndSchoolKey()
    {
        Form1 f = new Form1(1);
        f.VersionMess();
        f.SetHonban(2, new DateTime(2030, 1, 2));
        Assert.Contains("ストーリーモード", f.Text);
        Assert.Contains("ストーリーモード 期限：2030/01/02", f.JkLabel.Text);
        f.SetHonban("V8");
        Assert.Equal("V8", f.JkLabel.Text);
    }
}
