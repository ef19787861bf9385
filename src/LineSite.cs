// The machine code of the manual unlock-key form (DirectoryMonitor.FunctionService, src/Condition.cs:37),
// which the first commit names as LineSite.DeployForm() but does not hold.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace DirectoryMonitor
{
    internal static class LineSite
    {
        /// <summary>
        /// The machine code the user sends to support for an unlock key: the same on every call for this
        /// computer and user, different for another computer or user. Five groups of four hex digits, taken
        /// from the SHA-256 of the upper-cased "MACHINE\user".
        /// </summary>
        public static string DeployForm()
        {
            var identity = (Environment.MachineName + "\\" + Environment.UserName).ToUpperInvariant();
            byte[] hash;
            using (var sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(identity));
            }

            var code = new StringBuilder();
            for (var i = 0; i < 10; i++)
            {
                if (i > 0 && i % 2 == 0)
                    code.Append('-');
                code.Append(hash[i].ToString("X2", CultureInfo.InvariantCulture));
            }

            return code.ToString();
        }
    }
}
