/*
 * Runs the built program as a separate Mono process and reads the MCI commands it writes to the
 * file named by MCI_LOG. Each run gets a fresh temporary HOME, so Mono's file-backed registry
 * under it holds the settings key only when Home(true) creates its directory. Without the key the
 * process must exit with code 0 and log nothing. With the key, a second process sharing the same
 * HOME must exit with 0 while the first keeps running.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TELSAFEN.Tests
{
    /// <summary>Starts the built TELSAFEN.exe under Mono, as a user does, each in a HOME of its own.</summary>
    public class StartTests
    {
        static Process Start(string home, string log)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "TELSAFEN.exe");
            // Resolves the relative "TELSAFEN.exe" in the folder that holds the assembly defining
            // MainForm.
            info.WorkingDirectory = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            info.UseShellExecute = false;
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["MCI_LOG"] = log;
            return Process.Start(info);
        }

        static string Home(bool withKey)
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(home, withKey ? ".mono/registry/CurrentUser/software/brirarel" : ".mono"));
            return home;
        }

        [Fact]
        public void WithoutTheKeyNothingOpens()
        {
            string log = Path.GetTempFileName();
            using (Process first = Start(Home(false), log))
            {
                Assert.True(first.WaitForExit(30000));
                Assert.Equal(0, first.ExitCode);
                Assert.Equal("", File.ReadAllText(log));
            }
        }

        [Fact]
        public void SecondCopyExitsAndTheFirstKeepsRunning()
        {
            string home = Home(true), log = Path.GetTempFileName();
            using (Process first = Start(home, log))
            {
                try
                {
                    // Waits up to 30 s for the first open command, so the second copy starts only
                    // once the first is playing.
                    Ui.Pump(() => File.ReadAllText(log).Contains("open "), 30000);
                    Assert.Contains("open activate.mp4", File.ReadAllText(log));
                    using (Process second = Start(home, Path.GetTempFileName()))
                    {
                        Assert.True(second.WaitForExit(30000));
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.False(first.WaitForExit(1000));
                }
                finally
                {
                    // Runs even when an assertion fails, so the first process does not outlive the
                    // test.
                    first.Kill();
                }
            }
        }
    }
}
