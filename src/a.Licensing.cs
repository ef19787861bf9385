// The licence form's helpers (A.BPR, src/a.cs), which the first commit names but does not hold:
// the unlock-keys file, the trial request client, the e-mail check and the licence error.
// The unlock-keys file has the line format that SyroNor.Utility.LicenseChecker reads:
// plug-in (product) name, e-mail address or product id, key - separated by tabs, one entry a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.Utility;

namespace A
{
    /// <summary>Reads and writes the unlock-keys file (PathHelper.UnlockKeysFile).</summary>
    internal static class UnlockFile
    {
        private const char Separator = '\t';

        private static Exception writeError;

        /// <summary>Why the unlock-keys file can't be read, or null when it can (or does not exist yet).</summary>
        public static Exception GetReadError()
        {
            try
            {
                ReadEntries(PathHelper.UnlockKeysFile);
                return null;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException)
            {
                return ex;
            }
        }

        /// <summary>The text of the unlock-keys file, for a support request; empty when there is none or it can't be read.</summary>
        public static string GetContents()
        {
            try
            {
                return File.Exists(PathHelper.UnlockKeysFile) ? File.ReadAllText(PathHelper.UnlockKeysFile) : string.Empty;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Adds the key to the unlock-keys file and has the licence check verify it. A key the check refuses
        /// is taken out of the file again and kept in "file.backup"; GetWriteError then returns a LicenseException.
        /// </summary>
        public static void Write(string file, string product, string email, string key)
        {
            writeError = null;
            var entry = string.Join(Separator.ToString(), product ?? string.Empty, email ?? string.Empty, key ?? string.Empty);
            string previous = null;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                var lines = new List<string>();
                if (File.Exists(file))
                {
                    previous = File.ReadAllText(file);
                    lines.AddRange(File.ReadAllLines(file).Where(l => l.Length > 0 && l != entry));
                }

                lines.Add(entry);
                File.WriteAllLines(file, lines);

                if (!LicenseChecker.VerifyLicenseFile(file, product ?? string.Empty))
                {
                    File.AppendAllText(file + ".backup", entry + Environment.NewLine);
                    if (previous == null)
                        File.Delete(file);
                    else
                        File.WriteAllText(file, previous);

                    writeError = new LicenseException(LicenseErrors.LicenseInvalid,
                        string.Format("The licence check refused the key for '{0}'.", product));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                writeError = ex;
            }
        }

        /// <summary>Why the last Write failed, or null when it succeeded.</summary>
        public static Exception GetWriteError()
        {
            return writeError;
        }

        private static void ReadEntries(string file)
        {
            if (!File.Exists(file))
                return;

            var number = 0;
            foreach (var line in File.ReadAllLines(file))
            {
                number++;
                if (line.Length > 0 && line.Split(Separator).Length < 3)
                    throw new FormatException(string.Format("Line {0} of {1} is not \"name<TAB>e-mail or product id<TAB>key\".", number, file));
            }
        }
    }

    /// <summary>The web client that asks the licence server for a trial; it fails with a WebException when the server can't be reached.</summary>
    internal sealed class TrialWebClient : WebClient
    {
    }

    internal static class ValidationHelper
    {
        /// <summary>Whether the text is one plain e-mail address: name@domain.tld, nothing around it.</summary>
        public static bool ValidateEmailAddress(string email)
        {
            if (string.IsNullOrWhiteSpace(email) || email.Trim() != email)
                return false;

            try
            {
                var address = new MailAddress(email);
                var host = address.Host;
                return address.Address == email
                    && address.DisplayName.Length == 0
                    && host.IndexOf('.') > 0
                    && !host.EndsWith(".", StringComparison.Ordinal)
                    && !host.Contains("..")
                    && !host.StartsWith("[", StringComparison.Ordinal);
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }

    /// <summary>A licence the licence check refused, with the reasons.</summary>
    [Serializable]
    public class LicenseException : Exception
    {
        public LicenseException(LicenseErrors errorTypes, string message)
            : base(message)
        {
            ErrorTypes = errorTypes;
        }

        public LicenseErrors ErrorTypes { get; private set; }
    }
}
