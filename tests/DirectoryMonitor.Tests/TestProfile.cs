using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using SyroNor.DirectoryMonitor.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DirectoryMonitor.Tests
{
    /// <summary>
    /// Runs a test in-process as a user of its own: the program keeps each user's monitors and settings apart
    /// (Program.DefaultUser), so a fresh user name is a clean profile.
    /// </summary>
    internal sealed class TestProfile : IDisposable
    {
        private static readonly FieldInfo DefaultUserField = typeof(Program).GetField("defaultUser", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object previousUser;

        public TestProfile()
        {
            previousUser = DefaultUserField.GetValue(null);
            UserName = "test-" + Guid.NewGuid().ToString("N");
            DefaultUserField.SetValue(null, UserName);

            // Settings of the test user: plug-ins load from the plug-in folder without the strong-name check, so not
            // against the entry assembly's key (the test host has none), and no update prompt when the window is shown.
            var settings = (ApplicationSettingsBase)typeof(Config).GetField("settings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            settings["UseStrictPluginLoading"] = false;
            settings["LastUpdateCheck"] = DateTime.Now;
        }

        public string UserName { get; private set; }

        public void Dispose()
        {
            string settings = new ConfigSettingsProvider().GetConfigDirectory();
            if (Directory.Exists(settings))
                Directory.Delete(settings, true);
            DefaultUserField.SetValue(null, previousUser);
            string profile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Directory Monitor", UserName);
            if (Directory.Exists(profile))
                Directory.Delete(profile, true);
        }
    }
}
