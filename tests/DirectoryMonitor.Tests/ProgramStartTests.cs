using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DirectoryMonitor.Tests
{
    /// <summary>The command line of the start, run as the built program with a clean profile.</summary>
    public class ProgramStartTests
    {
        internal static int RunProgram(string home, params string[] arguments)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DirectoryMonitor.exe");
            var startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", arguments.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false
            };
            startInfo.EnvironmentVariables["HOME"] = home;
            using (Process process = Process.Start(startInfo))
            {
                Assert.True(process.WaitForExit(60000), "the program did not exit");
                return process.ExitCode;
            }
        }

        internal static string NewHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "dm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            return home;
        }

        private static string[] SavedPaths(string monitorsFile)
        {
            return XDocument.Load(monitorsFile).Descendants("PathToMonitor").Select(e => e.Value).ToArray();
        }

        [Fact]
        public void AddCommandSavesEachFolderToTheCurrentUsersMonitors()
        {
            string home = NewHome();
            string first = Directory.CreateDirectory(Path.Combine(home, "first")).FullName;
            string second = Directory.CreateDirectory(Path.Combine(home, "second")).FullName;

            Assert.Equal(0, RunProgram(home, "/add", first));
            Assert.Equal(0, RunProgram(home, "/add", second));

            string monitorsFile = Path.Combine(home, ".config", "Directory Monitor", Environment.UserName, "Monitors.xml");
            Assert.Equal(new[] { first, second }, SavedPaths(monitorsFile));
            XElement monitor = XDocument.Load(monitorsFile).Descendants("FileSystemMonitor").First();
            Assert.Equal("SourceDirectoryChanged", (string)monitor.Element("EventTypes"));
            Assert.Equal("false", (string)monitor.Element("IncludeSubdirectories"));
        }

        [Fact]
        public void RegisterSwitchSavesTheFolderToTheSingleUserProfile()
        {
            string home = NewHome();
            string folder = Directory.CreateDirectory(Path.Combine(home, "shared")).FullName;

            Assert.Equal(0, RunProgram(home, "/add", folder, "/register"));

            string profiles = Path.Combine(home, ".config", "Directory Monitor");
            Assert.Equal(new[] { folder }, SavedPaths(Path.Combine(profiles, "Default", "Monitors.xml")));
            Assert.False(File.Exists(Path.Combine(profiles, Environment.UserName, "Monitors.xml")));
        }
    }
}
