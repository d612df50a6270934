/*
 * Reads an installed product's version from a key file located through its InstallShield uninstall
 * registry entry, then asks the auto-update manager to check for updates for that product.
 * GetInstallLocation supplies the folder to GetVersionFromGUIDAndFile, whose version string Main
 * passes on to CheckForUpdates. If the entry, folder, file or version is missing, the program
 * exits silently without checking.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;

using Sage.Central.AutoUpdateManager;

namespace UpdateIfInstalled
{
    class Program
    {
        static void Main(string[] args)
        {
            // Fewer than three arguments prints usage and exits; any extra arguments are ignored.
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: InstallGUID KeyFile ProductId");
                return;
            }
            string version = GetVersionFromGUIDAndFile(args[0], args[1]);
            // Null or empty means the product wasn't found installed or the key file has no
            // readable version, so no update check runs.
            if (string.IsNullOrEmpty(version))
            {
                return;
            }

            string productId = args[2];
            if (string.IsNullOrEmpty(productId))
            {
                return;
            }

            CheckForUpdates(productId, version, Command.CheckForUpdates);
        }



        private static void CheckForUpdates(string productId, string version, Command updateCommand = Command.CheckForUpdates)
        {
            IEntity entity = new Entity();
            entity.Command = updateCommand;
            entity.ProductId = productId;

            //get the product version
            entity.Version = version;
            // Culture is sent as its name string, e.g. "en-GB".
            entity.Culture = CultureInfo.CurrentCulture.ToString();
            AutoUpdateManager.Instance.RunAutoUpdate(entity);
        }


        public static string GetVersionFromGUIDAndFile(string installGuid, string keyFile)
        {
            string keyFileVersion = string.Empty;

            string productLocation = GetInstallLocation(installGuid);
            if (string.IsNullOrEmpty(productLocation))
                return keyFileVersion;                                                  //register guid wasn't found
            if (!Directory.Exists(productLocation))
                return keyFileVersion;
            if (string.IsNullOrEmpty(keyFile))
                return keyFileVersion;
            string keyFilePath = Path.Combine(productLocation, keyFile);                  //key file inside the product install location
            if (!File.Exists(keyFilePath))
                return keyFileVersion;

            try
            {
                // Any failure reading version info is swallowed, leaving the empty result;
                // FileVersion can also be null for a file without a version resource.
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(keyFilePath);
                keyFileVersion = fileVersionInfo.FileVersion;
            }
            catch (Exception)
            {
            }

            return keyFileVersion;
        }



        public static string GetInstallLocation(string sGuid)
        {
            string location = string.Empty;
            // Only the local machine hive is searched; a GUID "{X}" gives the subkey ending
            // "Uninstall\InstallShield_{X}".
            string registryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_" + sGuid;

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey))
            {
                if (key != null)
                {
                    object installLocation = key.GetValue("InstallLocation");

                    if (installLocation != null)
                    {
                        // A non-string value makes the cast yield null, which callers treat the
                        // same as empty.
                        location = installLocation as string;
                    }
                }
            }

            return location;
        }
    }
}
