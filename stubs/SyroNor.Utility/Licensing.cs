// Stand-in for the licensing of SyroNor.Utility, the maker's library, which can't be had here.
// Written from its callers. The maker's key algorithm and licence server are not available, so this
// stand-in knows no valid key: every key, licence file and online check is refused.
using System;
using System.IO;
using System.Linq;

namespace SyroNor.Utility
{
    [Flags]
    public enum LicenseErrors
    {
        None = 0,
        ActivationFailed = 1,
        LicenseDeactivated = 2,
        LicenseEvaluationExpired = 4,
        LicenseInvalid = 8,
        LicenseProductQuantityLimitExceeded = 16
    }

    public static class LicenseChecker
    {
        private static Exception lastError;

        /// <summary>The mark shown in the title of a trial version.</summary>
        public static string TrialKey
        {
            get { return "Trial"; }
        }

        /// <summary>Whether the key unlocks the product; no key is known to be valid here.</summary>
        public static bool IsValid(string productKey, string license)
        {
            return false;
        }

        /// <summary>Whether the licence file holds a valid key for the plug-in.</summary>
        public static bool VerifyLicenseFile(string file, string pluginName)
        {
            return File.Exists(file) && Entries(file).Any(e => e.Length > 2 && e[0] == pluginName && IsValid(pluginName, e[2]));
        }

        /// <summary>Writes the licence file: one line a plug-in, with its product id and key.</summary>
        public static void CreateLicenseFile(string file, string pluginName, string productId, string license)
        {
            File.AppendAllText(file, string.Join("\t", pluginName, productId, license) + Environment.NewLine);
        }

        /// <summary>Asks the licence server; the server can't be reached here, so the check always fails.</summary>
        public static bool VerifyLicenseOnline(string licenseKey, out short hoursLeft)
        {
            hoursLeft = -1;
            lastError = new InvalidOperationException("The licence server can't be reached.");
            return false;
        }

        public static Exception GetLastError()
        {
            return lastError;
        }

        /// <summary>The e-mail address the licence file was activated with, or an empty string.</summary>
        public static string GetLicenseEmail(string file)
        {
            return File.Exists(file) ? Entries(file).Where(e => e.Length > 1 && e[1].Contains("@")).Select(e => e[1]).FirstOrDefault() ?? string.Empty : string.Empty;
        }

        private static string[][] Entries(string file)
        {
            return File.ReadAllLines(file).Select(l => l.Split('\t')).ToArray();
        }
    }

    public static class LicenseHelper
    {
        /// <summary>The time left in the trial; TimeSpan.MinValue once it has expired or when no trial is known.</summary>
        public static TimeSpan GetTrialTimeRemaining(string file)
        {
            return TimeSpan.MinValue;
        }
    }
}
