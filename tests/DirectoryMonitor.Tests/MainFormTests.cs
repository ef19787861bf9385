using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using SyroNor.Core.Logging;
using SyroNor.Core.Plugin;
using System.Windows.Forms;
using CG.Controls.Grid;
using SyroNor.Core.Monitoring;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.Service;
using SyroNor.DirectoryMonitor.UI;
using SyroNor.DirectoryMonitor.UI.Forms;
using Xunit;

namespace DirectoryMonitor.Tests
{
    /// <summary>The main form, created and initialised as the start (Program.Main) does.</summary>
    public class MainFormTests
    {
        internal static MainForm StartMainForm()
        {
            var form = new MainForm();
            typeof(MainForm).GetMethod("InitializeApplication", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            return form;
        }

        internal static T Member<T>(MainForm form, string name)
        {
            FieldInfo field = typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
                return (T)field.GetValue(form);
            return (T)typeof(MainForm).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Adds monitors for the folders to the profile's saved list, as the command line does.</summary>
        internal static void SaveMonitors(TestProfile profile, params string[] folders)
        {
            using (var manager = new MonitorManager(new PathHelper(profile.UserName), null, null))
            {
                manager.Load();
                foreach (string folder in folders)
                    manager.Add(folder).Description = "original";
                manager.Save();
            }
        }

        /// <summary>Shows the window, waits for the end of the start-up and selects the first monitor in the grid.</summary>
        internal static TreeListView ShowAndSelectFirstRow(MainForm form)
        {
            form.Show();
            WaitFor(() => Member<bool>(form, "_StartupComplete"));
            TreeListView grid = Member<TreeListView>(form, "listViewMonitored");
            grid.Controls.OfType<ListView>().Single().Items[0].Selected = true;
            return grid;
        }

        internal static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dm-test-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void StartListsTheSavedMonitorsRunning()
        {
            using (var profile = new TestProfile())
            {
                string first = NewFolder(), second = NewFolder();
                SaveMonitors(profile, first, second);

                using (MainForm form = StartMainForm())
                {
                    TreeListView grid = Member<TreeListView>(form, "listViewMonitored");
                    Assert.Equal(new[] { first, second }.OrderBy(p => p), grid.Rows.Select(r => (string)r.Cells[1].Value).OrderBy(p => p));
                    MonitorManager monitors = Member<MonitorManager>(form, "_manager");
                    Assert.All(monitors.Monitors, m => Assert.True(m.Enabled));
                    Assert.All(grid.Rows, r => Assert.True((bool)r.Cells[0].Value));
                    monitors.Dispose();
                }
            }
        }

        [Fact]
        public void ClosingHidesTheWindowAndTrayExitEndsIt()
        {
            using (new TestProfile())
            {
                MainForm form = StartMainForm();
                form.Show();
                form.Close();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);

                Member<ToolStripMenuItem>(form, "contextMenuStripItemMainExit").PerformClick();
                Assert.True(form.IsDisposed);
            }
        }
    
        internal static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
        }

        [Fact]
        public void AddBarWatchesTheTypedFolderAndKeepsItsEvents()
        {
            using (var profile = new TestProfile())
            using (MainForm form = StartMainForm())
            {
                form.Show();
                string folder = NewFolder();
                Member<TextBox>(form, "txtFile").Text = folder;
                Member<Button>(form, "buttonRefresh").PerformClick();

                FileSystemMonitor monitor = new MonitorManager(new PathHelper(profile.UserName), null, null).Load().Single();
                Assert.Equal(folder, monitor.PathToMonitor);
                Assert.Equal(MonitoringEventTypes.All, monitor.EventTypes);
                Assert.True(monitor.IncludeSubdirectories);

                string file = Path.Combine(folder, "new.txt");
                File.WriteAllText(file, "x");
                EventsManager events = Member<EventsManager>(form, "_eventsManager");
                WaitFor(() => events.Events.Any(e => e.FullPath == file && e.EventType == MonitoringEventTypes.Created));
                Assert.Contains(events.Events, e => e.FullPath == file && e.EventType == MonitoringEventTypes.Created && e.MonitorId == monitor.Id);
                Member<MonitorManager>(form, "_manager").Dispose();
            }
        }

        [Fact]
        public void MonitorOfARemovedFolderIsOfflineUntilTheFolderReturns()
        {
            using (var profile = new TestProfile())
            {
                string folder = NewFolder();
                SaveMonitors(profile, folder);

                using (MainForm form = StartMainForm())
                {
                    MonitorManager monitors = Member<MonitorManager>(form, "_manager");
                    TreeListView grid = Member<TreeListView>(form, "listViewMonitored");
                    MethodInfo tick = typeof(MainForm).GetMethod("timerFireTask_Tick", BindingFlags.NonPublic | BindingFlags.Instance);

                    Directory.Delete(folder);
                    tick.Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.False(monitors.Monitors.Single().Enabled);
                    Assert.False((bool)grid.Rows[0].Cells[0].Value);
                    Assert.Equal("No directories monitored (1 offline)", Member<ToolStripStatusLabel>(form, "toolStripStatusLabelStatus").Text);

                    Directory.CreateDirectory(folder);
                    tick.Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.True(monitors.Monitors.Single().Enabled);
                    Assert.True((bool)grid.Rows[0].Cells[0].Value);
                    monitors.Dispose();
                }
            }
        }

        [Fact]
        public void DuplicateAddsAPausedCopyWithItsOwnId()
        {
            using (var profile = new TestProfile())
            {
                string folder = NewFolder();
                SaveMonitors(profile, folder);

                using (MainForm form = StartMainForm())
                {
                    TreeListView grid = ShowAndSelectFirstRow(form);
                    Member<ToolStripMenuItem>(form, "contextMenuStripItemDelete").PerformClick();

                    FileSystemMonitor[] saved = new MonitorManager(new PathHelper(profile.UserName), null, null).Load().ToArray();
                    Assert.Equal(2, saved.Length);
                    Assert.NotEqual(saved[0].Id, saved[1].Id);
                    Assert.All(saved, m => Assert.Equal(folder, m.PathToMonitor));
                    Assert.All(saved, m => Assert.Equal("original", m.Description));
                    Assert.True(saved[1].Paused);
                    Assert.Equal(2, grid.Rows.Count);
                    Member<MonitorManager>(form, "_manager").Dispose();
                }
            }
        }
    
        internal static void PressKey(TreeListView grid, Keys key)
        {
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Answers the next message box with the given button, from another thread; returns its text.</summary>
        internal static Thread AnswerMessageBox(DialogResult answer, Action<string> text)
        {
            var thread = new Thread(() =>
            {
                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(100);
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        text((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Invoke(new Action(() => box.DialogResult = answer));
                        return;
                    }
                }
            });
            thread.Start();
            return thread;
        }

        [Fact]
        public void RefreshKeyShowsMonitorsAddedSinceTheStart()
        {
            using (var profile = new TestProfile())
            using (MainForm form = StartMainForm())
            {
                form.Show();
                TreeListView grid = Member<TreeListView>(form, "listViewMonitored");
                Assert.Empty(grid.Rows);

                string folder = NewFolder();
                SaveMonitors(profile, folder);

                PressKey(grid, Keys.F5);
                Assert.Equal(folder, (string)grid.Rows.Single().Cells[1].Value);
                Member<MonitorManager>(form, "_manager").Dispose();
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedMonitorOnlyWhenConfirmed()
        {
            using (var profile = new TestProfile())
            {
                string folder = NewFolder();
                SaveMonitors(profile, folder);

                using (MainForm form = StartMainForm())
                {
                    TreeListView grid = ShowAndSelectFirstRow(form);

                    string question = null;
                    Thread answer = AnswerMessageBox(DialogResult.No, t => question = t);
                    PressKey(grid, Keys.Delete);
                    answer.Join();
                    Assert.Contains(folder, question);
                    Assert.Single(new MonitorManager(new PathHelper(profile.UserName), null, null).Load());

                    answer = AnswerMessageBox(DialogResult.Yes, t => question = t);
                    PressKey(grid, Keys.Delete);
                    answer.Join();
                    Assert.Empty(grid.Rows);
                    Assert.Empty(new MonitorManager(new PathHelper(profile.UserName), null, null).Load());
                    Assert.False(Member<MonitorManager>(form, "_manager").HasMonitors);
                }
            }
        }
    
        /// <summary>Picks the file in the next file dialog shown, from another thread.</summary>
        internal static Thread AnswerFileDialog(FileDialog dialog, string path)
        {
            var thread = new Thread(() =>
            {
                FieldInfo formField = typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance);
                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(100);
                    var box = formField.GetValue(dialog) as Form;
                    if (box != null && box.Visible)
                    {
                        box.Invoke(new Action(() =>
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                        }));
                        return;
                    }
                }
            });
            thread.Start();
            return thread;
        }

        /// <summary>The balloons shown in the notification area that say the text.</summary>
        internal static string[] Balloons(string text)
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "BalloonWindow" && f.Visible)
                              .Select(f => (string)f.GetType().GetProperty("Text", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).GetValue(f))
                              .Where(t => t.Contains(text)).ToArray();
        }

        private static bool Offered(ToolStripMenuItem item) => item.Available && item.Enabled;

        [Fact]
        public void StartAndStopItemsFollowTheSelectedMonitorsState()
        {
            using (var profile = new TestProfile())
            {
                string folder = NewFolder();
                SaveMonitors(profile, folder);

                using (MainForm form = StartMainForm())
                {
                    ShowAndSelectFirstRow(form);
                    MonitorManager monitors = Member<MonitorManager>(form, "_manager");
                    FileSystemMonitor original = monitors.Monitors.Single();
                    Assert.True(Offered(Member<ToolStripMenuItem>(form, "contextMenuStripItemStop")) && Offered(Member<ToolStripMenuItem>(form, "toolStripMenuItemStop")));
                    Assert.False(Member<ToolStripMenuItem>(form, "contextMenuStripItemStart").Available || Member<ToolStripMenuItem>(form, "toolStripMenuItemStart").Available);

                    Member<ToolStripMenuItem>(form, "contextMenuStripItemDelete").PerformClick();
                    FileSystemMonitor copy = monitors.Monitors.Single(m => m.Id != original.Id);
                    TreeListView grid = Member<TreeListView>(form, "listViewMonitored");
                    ListView list = grid.Controls.OfType<ListView>().Single();
                    list.SelectedIndices.Clear();
                    list.Items[grid.Rows.IndexOf(grid.Rows.Single(r => copy.Id.Equals(r.Tag)))].Selected = true;
                    Assert.True(Offered(Member<ToolStripMenuItem>(form, "toolStripMenuItemStart")));
                    Assert.False(Member<ToolStripMenuItem>(form, "toolStripMenuItemStop").Available);

                    Member<ToolStripMenuItem>(form, "toolStripMenuItemStart").PerformClick();
                    WaitFor(() => copy.Enabled && grid.Rows.Single(r => copy.Id.Equals(r.Tag)).Cells[0].Value.Equals(true));
                    Assert.False(copy.Paused);
                    string file = Path.Combine(folder, "after-start.txt");
                    File.WriteAllText(file, "x");
                    EventsManager events = Member<EventsManager>(form, "_eventsManager");
                    WaitFor(() => events.Events.Any(e => e.MonitorId == copy.Id && e.FullPath == file));
                    Assert.Contains(events.Events, e => e.MonitorId == copy.Id && e.FullPath == file);

                    Member<ToolStripMenuItem>(form, "contextMenuStripItemStop").PerformClick();
                    WaitFor(() => !copy.Enabled && grid.Rows.Single(r => copy.Id.Equals(r.Tag)).Cells[0].Value.Equals(false));
                    Assert.False(new MonitorManager(new PathHelper(profile.UserName), null, null).Load().Single(m => m.Id == copy.Id).IsMonitoring);
                    Assert.True(Offered(Member<ToolStripMenuItem>(form, "contextMenuStripItemStart")));
                    monitors.Dispose();
                }
            }
        }

        [Fact]
        public void ExportedMonitorsImportBackAndAFolderListImportsAsNewMonitors()
        {
            string exported = Path.Combine(NewFolder(), "monitors.mon");
            string watched = NewFolder(), listed = NewFolder();
            using (var profile = new TestProfile())
            {
                using (var manager = new MonitorManager(new PathHelper(profile.UserName), null, null))
                {
                    FileSystemMonitor monitor = manager.Add(watched);
                    monitor.EventTypes = MonitoringEventTypes.Created | MonitoringEventTypes.Deleted;
                    monitor.IncludePatterns.Add("*.txt");
                    manager.Save();
                }

                using (MainForm form = StartMainForm())
                {
                    form.Show();
                    Thread answer = AnswerFileDialog(Member<SaveFileDialog>(form, "saveFileDialogFilter"), exported);
                    Member<ToolStripMenuItem>(form, "toolStripMenuItemExport").PerformClick();
                    answer.Join();
                    Member<MonitorManager>(form, "_manager").Dispose();
                }
            }

            string list = Path.Combine(Path.GetDirectoryName(exported), "folders.txt");
            File.WriteAllLines(list, new[] { listed, string.Empty });
            using (var profile = new TestProfile())
            using (MainForm form = StartMainForm())
            {
                form.Show();
                foreach (string file in new[] { exported, list })
                {
                    Thread answer = AnswerFileDialog(Member<OpenFileDialog>(form, "openFileDialogFilter"), file);
                    Member<ToolStripMenuItem>(form, "contextMenuStripItemGoToExcludedInMonitored").PerformClick();
                    answer.Join();
                }

                FileSystemMonitor[] saved = new MonitorManager(new PathHelper(profile.UserName), null, null).Load().ToArray();
                Assert.Equal(new[] { watched, listed }, saved.Select(m => m.PathToMonitor));
                Assert.Equal(MonitoringEventTypes.Created | MonitoringEventTypes.Deleted, saved[0].EventTypes);
                Assert.Equal(new[] { "*.txt" }, saved[0].IncludePatterns);
                Assert.Equal(MonitoringEventTypes.All, saved[1].EventTypes);
                Member<MonitorManager>(form, "_manager").Dispose();
            }
        }

        [Fact]
        public void WindowLayoutIsSavedAsItChangesAndRestoredAtTheNextStart()
        {
            using (var profile = new TestProfile())
            {
                using (MainForm form = StartMainForm())
                {
                    form.Show();
                    WaitFor(() => Member<bool>(form, "mHandleEvents"));
                    form.Size = new Size(700, 500);
                    form.Location = new Point(50, 60);
                    Member<SplitContainer>(form, "splitContainerDirectories").SplitterDistance = 150;
                    var provider = new ConfigSettingsProvider();
                    Assert.Contains("<value>50, 60</value>", File.ReadAllText(Path.Combine(provider.GetConfigDirectory(), provider.FileName)));
                    Member<TreeListView>(form, "listViewMonitored").Columns[1].Width = 333;
                    Member<ToolStripMenuItem>(form, "contextMenuStripItemMainExit").PerformClick();
                }

                ((System.Configuration.ApplicationSettingsBase)typeof(Config).GetField("settings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Reload();

                using (MainForm form = StartMainForm())
                {
                    form.Show();
                    WaitFor(() => Member<bool>(form, "mHandleEvents"));
                    Assert.Equal(new Point(50, 60), form.Location);
                    Assert.Equal(new Size(700, 500), form.Size);
                    Assert.Equal(150, Member<SplitContainer>(form, "splitContainerDirectories").SplitterDistance);
                    TreeListView grid = Member<TreeListView>(form, "listViewMonitored");
                    Assert.Equal(333, grid.Columns[1].Width);
                    Assert.Equal("Directory", grid.Columns[1].Text);
                    Member<MonitorManager>(form, "_manager").Dispose();
                }
            }
        }

        [Fact]
        public void RefreshStartsMonitorsAddedMeanwhileWithoutAnAvailableAgainBalloon()
        {
            using (var profile = new TestProfile())
            {
                string first = NewFolder(), second = NewFolder(), stopped = NewFolder();
                SaveMonitors(profile, first);

                using (MainForm form = StartMainForm())
                {
                    form.Show();
                    WaitFor(() => Member<bool>(form, "mHandleEvents"));
                    SaveMonitors(profile, second, stopped);
                    using (var manager = new MonitorManager(new PathHelper(profile.UserName), null, null))
                    {
                        manager.Load().Single(m => m.PathToMonitor == stopped).IsMonitoring = false;
                        manager.Save();
                    }

                    TreeListView grid = Member<TreeListView>(form, "listViewMonitored");
                    PressKey(grid, Keys.F5);

                    MonitorManager monitors = Member<MonitorManager>(form, "_manager");
                    Assert.True(monitors.Monitors.Single(m => m.PathToMonitor == second).Enabled);
                    Assert.False(monitors.Monitors.Single(m => m.PathToMonitor == stopped).Enabled);
                    Assert.Equal(new[] { true, true, false }, new[] { first, second, stopped }.Select(p => (bool)grid.Rows.Single(r => (string)r.Cells[1].Value == p).Cells[0].Value));
                    Assert.Empty(Balloons(first).Concat(Balloons(second)));
                    monitors.Dispose();
                }
            }
        }

        /// <summary>Collects the messages the program logs while the action runs.</summary>
        internal static List<string> Logged(Action action)
        {
            var messages = new List<string>();
            EventHandler<LogEventArgs> handler = (s, e) => messages.Add(e.Message);
            Log.LogEvent += handler;
            try
            {
                action();
            }
            finally
            {
                Log.LogEvent -= handler;
            }

            return messages;
        }

        [Fact]
        public void StartWithWindowsIsSavedAndShownAndItsShortcutFailureLogged()
        {
            using (new TestProfile())
            {
                using (MainForm form = StartMainForm())
                {
                    ToolStripMenuItem item = Member<ToolStripMenuItem>(form, "toolStripMenuItemStartup");
                    Assert.Equal("Start with Windows", item.Text);
                    Assert.False(item.Checked);
                    // Mono has no Windows Script Host: the shortcut fails with the method's own log line.
                    Assert.Contains(Logged(item.PerformClick), m => m.StartsWith("Create startup shortcut failed", StringComparison.Ordinal));
                    var provider = new ConfigSettingsProvider();
                    Assert.Equal("True", XDocument.Load(Path.Combine(provider.GetConfigDirectory(), provider.FileName)).Descendants("Setting")
                        .Single(x => (string)x.Attribute("name") == "AutomaticallyRunWithWindows").Value);
                    Member<MonitorManager>(form, "_manager").Dispose();
                }

                using (MainForm form = StartMainForm())
                {
                    ToolStripMenuItem item = Member<ToolStripMenuItem>(form, "toolStripMenuItemStartup");
                    Assert.True(item.Checked);
                    item.PerformClick();
                    Assert.False(Config.RunAutomatically);
                    Member<MonitorManager>(form, "_manager").Dispose();
                }
            }
        }

        [Fact]
        public void EventOptionsExcludeDropOldEventsAndKeepTheEventsLogOnlyWhenAsked()
        {
            using (var profile = new TestProfile())
            {
                string folder = NewFolder();
                string excluded = Directory.CreateDirectory(Path.Combine(folder, "excluded")).FullName;
                string eventsLog = new PathHelper(profile.UserName).MonitoringEventsFileFast;
                File.WriteAllText(eventsLog, string.Empty);
                File.SetLastWriteTime(eventsLog, DateTime.Now.AddDays(-3));

                // Options > OK: no events log, history of 1 minute, logs deleted after 2 days, never report .tmp and the folder.
                Config.Save(false, null, null, true, 1, true, 2, null, null, null, new HashSet<string> { ".tmp" }, new HashSet<string> { excluded }, null, null, null);
                try
                {
                    using (MainForm form = StartMainForm())
                    {
                        Assert.False(File.Exists(eventsLog));
                        form.Show();
                        Member<TextBox>(form, "txtFile").Text = folder;
                        Member<Button>(form, "buttonRefresh").PerformClick();
                        form.HandleMonitoringEvent(form, new MonitoringEventArgs { FullPath = Path.Combine(folder, "old.txt"), FileName = "old.txt", EventTime = DateTime.Now.AddMinutes(-2) });
                        File.WriteAllText(Path.Combine(folder, "drop.tmp"), "x");
                        File.WriteAllText(Path.Combine(excluded, "inner.txt"), "x");
                        File.WriteAllText(Path.Combine(folder, "keep.txt"), "x");

                        EventsManager events = Member<EventsManager>(form, "_eventsManager");
                        WaitFor(() => events.Events.Any(e => e.FileName == "keep.txt"));
                        Assert.Equal(new[] { "keep.txt" }, events.Events.Select(e => e.FileName).Distinct());
                        Assert.False(File.Exists(eventsLog));
                        Member<MonitorManager>(form, "_manager").Dispose();
                    }
                }
                finally
                {
                    Config.Save(true, null, null, false, null, false, null, null, null, null, new HashSet<string>(), new HashSet<string>(), null, null, null);
                }
            }
        }

        [Fact]
        public void OptionsOpenWhenThePolicyTurnsTheHistoryLimitOff()
        {
            const string policy = @"Software\Policies\SyroNor\DirectoryMonitor";
            using (var profile = new TestProfile())
            using (MainForm form = StartMainForm())
            {
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(policy).SetValue("HistoryLimit", 0);
                try
                {
                    form.Show();
                    // Tools > Options, closed with Cancel once open (a box saying it failed is answered No)
                    bool? historyLimitEnabled = null;
                    var answer = new Thread(() =>
                    {
                        for (int i = 0; i < 100 && historyLimitEnabled == null; i++)
                        {
                            Thread.Sleep(100);
                            Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
                            Form shown = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm") ?? forms.FirstOrDefault(f => f is A.SettingsDialog && f.Visible);
                            shown?.Invoke(new Action(() =>
                            {
                                if (shown is A.SettingsDialog)
                                    historyLimitEnabled = ((Control)typeof(A.SettingsDialog).GetField("chkHistoryLimit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shown)).Enabled;
                                shown.DialogResult = shown is A.SettingsDialog ? DialogResult.Cancel : DialogResult.No;
                            }));
                        }
                    });
                    answer.Start();
                    Member<ToolStripMenuItem>(form, "toolStripMenuItemOptions").PerformClick();
                    answer.Join();
                    Assert.False(historyLimitEnabled);
                }
                finally
                {
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(policy);
                    Member<MonitorManager>(form, "_manager").Dispose();
                }
            }
        }

        [Fact]
        public void AcceptingAnUpdateThatNoProgramOpensIsLogged()
        {
            // The appcast offers a newer version; the updater's request reaches it through a proxy on this machine.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            System.Threading.Tasks.Task.Run(() =>
            {
                using (TcpClient client = server.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream()))
                using (var writer = new StreamWriter(client.GetStream()))
                {
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }

                    writer.Write("HTTP/1.0 200 OK\r\nContent-Type: text/xml\r\n\r\n<rss xmlns:sparkle=\"http://www.andymatuschak.org/xml-namespaces/sparkle\"><channel><item>" +
                                 "<enclosure url=\"http://localhost/DirectoryMonitor/Setup.exe\" sparkle:version=\"99.0\" /></item></channel></rss>");
                }
            });
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new LocalProxy { Address = new Uri("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port) };
            try
            {
                using (new TestProfile())
                using (MainForm form = StartMainForm())
                {
                    string offer = null;
                    Thread answer = AnswerMessageBox(DialogResult.Yes, t => offer = t);
                    List<string> logged = Logged(Member<ToolStripMenuItem>(form, "toolStripMenuItemStartUpWindows").PerformClick);
                    answer.Join();
                    Assert.Equal("Version 99.0 is available. Download it now?", offer);
                    Assert.Contains("Failed to launch URL http://localhost/DirectoryMonitor/Setup.exe", logged);
                    Member<MonitorManager>(form, "_manager").Dispose();
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                server.Stop();
            }
        }

        /// <summary>Sends every request to this machine (WebProxy never proxies localhost).</summary>
        private sealed class LocalProxy : IWebProxy
        {
            public Uri Address { get; set; }

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination) => Address;

            public bool IsBypassed(Uri host) => false;
        }

        [Fact]
        public void RunAsServiceRegistersTheServiceProgramBesideThisOne()
        {
            // The sc.exe of this machine records its arguments and fails as it does without the rights.
            string sc = Path.Combine(NewFolder(), "sc.exe");
            File.WriteAllText(sc, "#!/bin/sh\necho \"$@\" > \"$0.txt\"\necho Access is denied.\nexit 5\n");
            Process.Start("chmod", "+x \"" + sc + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(sc) + Path.PathSeparator + path);
            try
            {
                string output;
                Assert.False(DirectoryMonitorServiceInstaller.InstallAsLocalSystem("test", out output));
                Assert.EndsWith("The service could not be installed." + Environment.NewLine, output);
                string service = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DirectoryMonitorService.exe");
                Assert.Contains("binPath= \"" + service + "\" start= auto", File.ReadAllText(sc + ".txt"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
