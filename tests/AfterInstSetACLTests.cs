/*
 * Runs the post-install executable under mono as a child process, with HOME and windir pointed at
 * a fresh temporary folder, then checks that the shared settings files and the per-user data
 * folders exist. Zero-length leftovers of the shared files are deleted first so that the run has
 * to write them again. Non-empty files are left alone, so the check also passes on a machine that
 * already has them.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class AfterInstSetACLTests
    {
        [Fact]
        public void PreparesTheSharedAndPersonalFolders()
        {
            string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string windir = Directory.CreateDirectory(Path.Combine(home, "windows")).FullName;
            string common = "/usr/share/魔法陣";
            foreach (string made in new[] { "CommonConfig.setting", "Master.xml" })
            {
                FileInfo file = new FileInfo(Path.Combine(common, made));
                if (file.Exists && file.Length == 0)
                {
                    file.Delete();
                }
            }
            string exe = Path.Combine(Path.GetDirectoryName(typeof(AfterInstSetACLTests).Assembly.Location), "AfterInstSetACL.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["windir"] = windir;
            start.EnvironmentVariables.Remove("MONO_IOMAP");
            using (Process p = Process.Start(start))
            {
                // WaitForExit returns false after 60 seconds, which fails the test instead of
                // letting it hang; the exit code is not checked.
                Assert.True(p.WaitForExit(60000));
            }
            Assert.True(File.Exists(Path.Combine(common, "CommonConfig.setting")));
            Assert.True(File.Exists(Path.Combine(common, "Master.xml")));
            Assert.True(Directory.Exists(Path.Combine(home, "魔法陣", "魔法陣データ")));
            Assert.True(Directory.Exists(Path.Combine(home, "魔法陣", "電子申告データ")));
        }
    }
}
