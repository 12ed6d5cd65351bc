using System;
using System.Diagnostics;
using System.IO;
using Ixtevik.Install.Install;
using Xunit;

namespace Ixtevik.Install.Tests
{
    public class SetupTests : IDisposable
    {
        // BaseInstaller looks for the setup folder beside the parent of the program's folder
        // (here the test host's), and copies it under Environment.SystemDirectory\..\Temp, which
        // is /Temp where that folder is empty, as under Mono.
        readonly string driverRoot = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), "..", "Driver"));
        readonly string record = Path.GetTempFileName();

        public void Dispose()
        {
            if (Directory.Exists(driverRoot))
            {
                Directory.Delete(driverRoot, true);
            }
            File.Delete(record);
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData(0, true)]
        [InlineData(3, false)]
        public void InstallRunsTheSetupFromATempCopy(int? exitCode, bool succeeds)
        {
            if (exitCode != null)
            {
                string setupDir = Path.Combine(driverRoot, "DTV", "Vista", "x86");
                Directory.CreateDirectory(setupDir);
                File.WriteAllText(Path.Combine(setupDir, "setup.iss"), "");
                string setup = Path.Combine(setupDir, "setup.exe");
                File.WriteAllText(setup, "#!/bin/sh\necho \"$0 $*\" > " + record + "\nexit " + exitCode + "\n");
                Process.Start("chmod", "+x " + setup).WaitForExit();
            }
            Directory.CreateDirectory("/Temp");
            int copies = Directory.GetDirectories("/Temp").Length;

            Assert.Equal(succeeds, new DigtalDriverInstaller().Install());

            // The setup ran from its temp copy, with its response file, and the copy is gone.
            Assert.Equal(copies, Directory.GetDirectories("/Temp").Length);
            string ran = File.ReadAllText(record);
            Assert.Equal(exitCode != null, ran.Contains("Temp") && ran.Contains("setup.iss"));
        }
    }
}
