using System;
using System.CodeDom.Compiler;
using System.IO;
using Ixtevik.Install.Common;
using Ixtevik.Install.Install;
using Microsoft.CSharp;
using Microsoft.Win32;
using Xunit;

namespace Ixtevik.Install.Tests
{
    /// <summary>
    /// Each case puts a version where VersionChecker looks on this host: Mono's registry, the
    /// drivers folder under the (empty) system folder, the runtime folder under %windir%.
    /// </summary>
    public class InstallerDecisionTests : IDisposable
    {
        const string AppKey = @"Software\Ixtevik\StationTV";
        const string DriversDir = "/drivers";
        const string RuntimeDir = @"winsxs/x86_microsoft.vc80.mfc_1fc8b3b9a1e18e3b_8.0.50727.762_none_0c178a139ee2a7ed";
        readonly string work = Path.Combine(Path.GetTempPath(), "installer-decision-" + Guid.NewGuid());

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(AppKey, false);
            File.Delete(Path.Combine(DriversDir, "pxdtvpci.sys"));
            File.Delete(Path.Combine(DriversDir, "pxmb397pci.sys"));
            Environment.SetEnvironmentVariable("windir", null);
            if (Directory.Exists(work))
            {
                Directory.Delete(work, true);
            }
        }

        [Theory]
        // Application: another major, or a build outside 3000-3999, conflicts.
        [InlineData("app", "7.4.3103", false, true, false, true)]
        [InlineData("app", "8.4.4000", false, true, true, false)]
        [InlineData("app", "8.4.3103", false, false, true, false)]
        [InlineData("app", "8.4.3000", false, false, false, true)]
        // The version file in the application's folder is read before the registry value.
        [InlineData("appfile", "8.4.3103", false, false, true, false)]
        [InlineData("digital", "10.0.0.0", false, true, true, false)]
        [InlineData("digital", "9.12.44.90", false, false, true, false)]
        [InlineData("digital", "9.12.44.89", false, false, false, true)]
        // A driver at the bundled version on a disabled board is not latest.
        [InlineData("digital", "9.12.44.90", true, false, false, false)]
        [InlineData("analog", "1.2.50.0", true, false, false, false)]
        [InlineData("runtime", "8.0.50727.762", false, false, true, false)]
        [InlineData("runtime", "8.0.50727.42", false, false, false, true)]
        public void InstallerAnswersFromTheInstalledVersion(string kind, string version, bool disabled,
            bool other, bool latest, bool earlier)
        {
            Directory.CreateDirectory(work);
            switch (kind)
            {
                // Closing the key writes it out where the case's own domain reads it.
                case "app":
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AppKey))
                    {
                        key.SetValue("Version", version);
                    }
                    break;
                case "appfile":
                    File.WriteAllText(Path.Combine(work, "version.txt"), version + "\r\n");
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AppKey))
                    {
                        key.SetValue("AppPath", work);
                        key.SetValue("Version", "8.4.3000");
                    }
                    break;
                case "digital":
                    MakeVersionedFile(Path.Combine(DriversDir, "pxdtvpci.sys"), version);
                    break;
                case "analog":
                    MakeVersionedFile(Path.Combine(DriversDir, "pxmb397pci.sys"), version);
                    break;
                case "runtime":
                    Environment.SetEnvironmentVariable("windir", work);
                    MakeVersionedFile(Path.Combine(work, RuntimeDir, "mfc80.dll"), version);
                    break;
            }

            bool[] answers = Isolated.Run(args =>
            {
                BaseInstaller installer;
                switch ((string)args[0])
                {
                    case "digital": installer = new DigtalDriverInstaller(); break;
                    case "analog": installer = new AnalogDriverInstaller(); break;
                    case "runtime": installer = new RuntimeInstaller(); break;
                    default: installer = new AppInstaller(); break;
                }
                // As InstallManager.VerifyPlatform marks the drivers when a board is disabled.
                if ((bool)args[1])
                {
                    ((DriverInstaller)installer).BoardStatus = BoardStatus.Disabled;
                }
                return new[] { installer.ExistOtherProduct(), installer.ExistLatestVersion(), installer.ExistEarlierVersion() };
            }, kind, disabled);

            Assert.Equal(new[] { other, latest, earlier }, answers);
        }

        /// <summary>A file with a Windows version resource, as a driver or runtime DLL has.</summary>
        static void MakeVersionedFile(string path, string version)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            CompilerParameters parameters = new CompilerParameters { OutputAssembly = path };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters,
                "[assembly: System.Reflection.AssemblyFileVersion(\"" + version + "\")]");
            Assert.False(results.Errors.HasErrors);
        }
    }
}
