using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace DirectoryMonitor.Tests
{
    /// <summary>The command line of the start, run as the built program with a clean profile.</summary>
    public class ProgramStartTests
    {
        internal static Process StartProgram(string home, params string[] arguments)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DirectoryMonitor.exe");
            var startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", arguments.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false
            };
            startInfo.EnvironmentVariables["HOME"] = home;
            return Process.Start(startInfo);
        }

        internal static int RunProgram(string home, params string[] arguments)
        {
            using (Process process = StartProgram(home, arguments))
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

            string monitorsFile = Path.Combine(home, ".config", "Directory Monitor", Environment.UserName, "Monitors.xml");
            Assert.Equal(0, RunProgram(home, "/add", first));
            string firstId = (string)XDocument.Load(monitorsFile).Descendants("FileSystemMonitor").Single().Attribute("Id");
            Assert.Equal(0, RunProgram(home, "/add", second));

            Assert.Equal(new[] { first, second }, SavedPaths(monitorsFile));
            XElement monitor = XDocument.Load(monitorsFile).Descendants("FileSystemMonitor").First();
            Assert.Equal(firstId, (string)monitor.Attribute("Id"));
            Assert.Equal("SourceDirectoryChanged", (string)monitor.Element("EventTypes"));
            Assert.Equal("false", (string)monitor.Element("IncludeSubdirectories"));
        }

        [Fact]
        public void FolderAddedOnTheCommandLineReportsWhatChangesInIt()
        {
            string home = NewHome();
            string folder = Directory.CreateDirectory(Path.Combine(home, "watched")).FullName;
            Assert.Equal(0, RunProgram(home, "/add", folder));

            string log = Path.Combine(home, ".local", "share", "DirectoryMonitor", "DirectoryMonitor.log");
            string events = Path.Combine(home, ".config", "Directory Monitor", Environment.UserName, "Events.log");
            using (Process program = StartProgram(home))
            {
                try
                {
                    for (int i = 0; i < 300 && !(File.Exists(log) && File.ReadAllText(log).Contains("started in")); i++)
                        Thread.Sleep(100);
                    File.WriteAllText(Path.Combine(folder, "new.txt"), "x");
                    for (int i = 0; i < 100 && !(File.Exists(events) && File.ReadAllText(events).Contains("new.txt")); i++)
                        Thread.Sleep(100);

                    Assert.Contains("Type=\"Created\"", File.ReadAllText(events));
                }
                finally
                {
                    program.Kill();
                }
            }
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
    
        [Fact]
        public void AlteredProgramFailsItsStrongNameCheckAndExits()
        {
            string home = NewHome();
            string copy = Directory.CreateDirectory(Path.Combine(home, "bin")).FullName;
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            string exe = Path.Combine(copy, "DirectoryMonitor.exe");
            byte[] image = File.ReadAllBytes(exe);
            // One letter of a text in the signed program's resources changes.
            image[System.Text.Encoding.GetEncoding(28591).GetString(image).IndexOf("No directories monitored", StringComparison.Ordinal)] = (byte)'n';
            File.WriteAllBytes(exe, image);

            var startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" /add \"" + home + "\"") { UseShellExecute = false };
            startInfo.EnvironmentVariables["HOME"] = home;
            using (Process process = Process.Start(startInfo))
            {
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(2, process.ExitCode);
            }

            Assert.False(Directory.Exists(Path.Combine(home, ".config", "Directory Monitor")));
        }

        [Fact]
        public void SecondInstanceWarnsAndExitsWhileTheFirstRuns()
        {
            string home = NewHome();
            string log = Path.Combine(home, ".local", "share", "DirectoryMonitor", "DirectoryMonitor.log");
            using (Process first = StartProgram(home))
            {
                try
                {
                    for (int i = 0; i < 300 && !(File.Exists(log) && File.ReadAllText(log).Contains("started in")); i++)
                        Thread.Sleep(100);

                    string warning = null;
                    Thread answer = MainFormTests.AnswerMessageBox(DialogResult.OK, t => warning = t);
                    var second = new Thread(() => typeof(SyroNor.DirectoryMonitor.UI.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }));
                    second.SetApartmentState(ApartmentState.STA);
                    second.Start();
                    answer.Join();

                    Assert.True(second.Join(30000), "the second instance did not exit");
                    Assert.Contains("Directory Monitor", warning);
                    Assert.Contains(Environment.UserName, warning);
                    Assert.False(first.HasExited);
                }
                finally
                {
                    first.Kill();
                }
            }
        }
    }
}
