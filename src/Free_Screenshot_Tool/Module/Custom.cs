/*
 * Gives this machine an identity string and opens web addresses. MachineKey reads the machine's
 * GUID from the registry, or falls back to the machine name, hashes it with MD5 and caches the hex
 * text in a static field, so later reads in the process return the same string without touching
 * the registry. LaunchUrl hands the address to Process.Start and shows a failure in a message box
 * rather than throwing.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Free_Screenshot_Tool
{
    public static partial class Module
    {
        public static class Custom
        {
            /// <summary>
            /// Null until MachineKey is first read, then holds its result.
            /// </summary>
            private static string machineKey;

            /// <summary>
            /// This machine's identity: 32 lowercase hex digits hashed from the machine's GUID (or its
            /// name where the system keeps no GUID).
            /// </summary>
            public static string MachineKey
            {
                get
                {
                    if (machineKey != null) return machineKey;
                    string id = null;
                    // Any error reading the registry is swallowed, so the name fallback below
                    // takes over.
                    try
                    {
                        using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                            id = key?.GetValue("MachineGuid") as string;
                    }
                    catch { }
                    // Covers both a missing value and one that is not a string.
                    if (string.IsNullOrEmpty(id)) id = Environment.MachineName;
                    // MD5 gives 16 bytes, which BitConverter writes as "AB-CD-…"; dropping the
                    // dashes leaves 32 hex digits.
                    using (var md5 = MD5.Create())
                        machineKey = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(id))).Replace("-", "").ToLowerInvariant();
                    return machineKey;
                }
            }

            /// <summary>Opens the address in the default browser.</summary>
            public static void LaunchUrl(string url)
            {
                try
                {
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Could not open " + url + ": " + ex.Message);
                }
            }
        }
    }
}
