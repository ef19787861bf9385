// Stand-in for SyroNor.Utility, the maker's helper library, which can't be had here.
// Written from its callers: user identity, elevation, strong-name check, one instance per user,
// proxy settings and XML (de)serialisation of monitor lists.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SyroNor.Utility
{
    public static class IdentityHelper
    {
        /// <summary>Returns DOMAIN\user.</summary>
        public static string GetCurrentUserName()
        {
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }
    }

    public static partial class UacHelper
    {
        public static bool IsProcessElevated()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        /// <summary>Starts this program again elevated; true when it was started.</summary>
        public static bool RestartElevated(string arguments)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;

            try
            {
                using (Process.Start(new ProcessStartInfo(Assembly.GetEntryAssembly().Location, arguments) { UseShellExecute = true, Verb = "runas" }))
                {
                    return true;
                }
            }
            catch (Win32Exception)
            {
                return false;
            }
        }
    }

    public static partial class NativeMethods
    {
        [DllImport("mscoree.dll", CharSet = CharSet.Unicode)]
        private static extern bool StrongNameSignatureVerificationEx(string filePath, bool forceVerification, ref bool wasVerified);

        /// <summary>Verifies the strong-name signature of the running assembly.</summary>
        public static bool CheckStrongNameValid()
        {
            Assembly assembly = typeof(NativeMethods).Assembly;
            byte[] publicKey = assembly.GetName().GetPublicKey();
            if (publicKey == null || publicKey.Length == 0)
                return false;

            if (Type.GetType("Mono.Runtime") == null)
            {
                bool wasVerified = false;
                return StrongNameSignatureVerificationEx(assembly.Location, true, ref wasVerified) && wasVerified;
            }

            // Mono does not verify signatures on load; its own Mono.Security does the check.
            Type strongName = Type.GetType("Mono.Security.StrongName, Mono.Security, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
            object verifier = Activator.CreateInstance(strongName, publicKey);
            return (bool)strongName.GetMethod("Verify", new[] { typeof(string) }).Invoke(verifier, new object[] { assembly.Location });
        }
    }

    /// <summary>Allows one instance of a program per user, with a lock on a file that the instance holds until it stops.</summary>
    public static class ProcessChecker
    {
        private static readonly Dictionary<string, FileStream> locks = new Dictionary<string, FileStream>();

        public static bool IsAlreadyRunning(string processName, string userName, bool wait)
        {
            string key = processName + "-" + userName;
            lock (locks)
            {
                if (locks.ContainsKey(key))
                    return false;

                var stream = new FileStream(Path.Combine(Path.GetTempPath(), key + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                try
                {
                    stream.Lock(0, 1);
                }
                catch (IOException)
                {
                    stream.Dispose();
                    return true;
                }

                locks.Add(key, stream);
                return false;
            }
        }

        public static void Stop()
        {
            lock (locks)
            {
                foreach (FileStream stream in locks.Values)
                    stream.Dispose();
                locks.Clear();
            }
        }
    }

    public static class ProxyConfig
    {
        /// <summary>Applies the proxy saved in the file (an element with Address, UserName and Password attributes).</summary>
        public static void Load(string proxySettingsFile)
        {
            if (!File.Exists(proxySettingsFile))
                return;

            XElement settings = XElement.Load(proxySettingsFile);
            string address = (string)settings.Attribute("Address");
            if (string.IsNullOrEmpty(address))
                return;

            var proxy = new WebProxy(address, true);
            string user = (string)settings.Attribute("UserName");
            if (!string.IsNullOrEmpty(user))
                proxy.Credentials = new NetworkCredential(user, (string)settings.Attribute("Password"));
            WebRequest.DefaultWebProxy = proxy;
        }
    }

    public static partial class XmlSerializerHelper
    {
        public static string ToXml<T>(List<T> items)
        {
            var xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
            {
                new XmlSerializer(typeof(List<T>)).Serialize(writer, items);
            }

            return xml.ToString();
        }

        public static IList<T> FromXml<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(reader);
            }
        }
    }
}
