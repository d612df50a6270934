/*
 * Runs UpdateIfInstalled.exe under mono as a child process and checks its trimmed standard output.
 * Install writes an Uninstall entry whose InstallLocation names a folder and returns the braced
 * GUID, which becomes the first argument, followed by the key file and the product id. The child
 * inherits MONO_REGISTRY_PATH from this process, so it reads the entries Install wrote. One test
 * expects the check line with the key file's version; the others expect the usage text or no
 * output.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Runs UpdateIfInstalled.exe as the installer starts it, against a registry store of the test's own
    /// (Mono's MONO_REGISTRY_PATH), where the product's Uninstall entry is written.
    /// </summary>
    public class UpdateIfInstalledTests
    {
        /// <summary>
        /// A fresh folder name per test run, so entries left by earlier runs are not in this store.
        /// </summary>
        static readonly string Store = Path.Combine(Path.GetTempPath(), "UpdateIfInstalledTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The xUnit assembly is a file that exists and carries a file version, so it serves as the
        /// key file and its folder as the install location.
        /// </summary>
        static readonly string KeyFile = Path.GetFileName(typeof(FactAttribute).Assembly.Location);
        static readonly string InstallFolder = Path.GetDirectoryName(typeof(FactAttribute).Assembly.Location);

        /// <summary>
        /// Static field initializers run before this body, so Store is already set; child processes
        /// started later inherit the variable.
        /// </summary>
        static UpdateIfInstalledTests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Store);
        }

        static string Install(string location)
        {
            string guid = Guid.NewGuid().ToString("B");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_" + guid))
            {
                key.SetValue("InstallLocation", location);
            }
            return guid;
        }

        static string Run(params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateIfInstalled.exe");
            // Each argument is quoted, so paths with spaces and an empty product id still arrive
            // as separate arguments.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(start))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // output pipe.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        [Fact]
        public void AnInstalledProductIsCheckedWithItsKeyFilesVersion()
        {
            string version = FileVersionInfo.GetVersionInfo(Path.Combine(InstallFolder, KeyFile)).FileVersion;
            string output = Run(Install(InstallFolder), KeyFile, "PAYROLL");
            // Only the prefix is compared, since the test does not fix the culture that follows
            // it.
            Assert.StartsWith("AutoUpdateManager: CheckForUpdates product=PAYROLL version=" + version + " culture=", output);
        }

        [Fact]
        public void TooFewArgumentsPrintTheUsage()
        {
            // Two arguments instead of the three required.
            Assert.Equal("Usage: InstallGUID KeyFile ProductId", Run("{0}", KeyFile));
        }

        [Fact]
        public void WithoutAnInstalledProductNothingIsChecked()
        {
            // Each case leaves one condition unmet: no entry for the GUID, an InstallLocation that
            // does not exist, a key file absent from the folder, and an empty product id.
            Assert.Equal("", Run(Guid.NewGuid().ToString("B"), KeyFile, "PAYROLL"));
            Assert.Equal("", Run(Install(Path.Combine(Store, "missing")), KeyFile, "PAYROLL"));
            Assert.Equal("", Run(Install(InstallFolder), "missing.dll", "PAYROLL"));
            Assert.Equal("", Run(Install(InstallFolder), KeyFile, ""));
        }
    }
}
