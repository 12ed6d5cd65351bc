/*
 * Tests the installer's platform and board checks. The OS check refuses the running system and
 * reports one error through MessageManager. The private version check is probed with versions just
 * around the current one. Board recognition is driven by hardware IDs with statuses placed in the
 * DTVI2C_BOARDS environment variable.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Ixtevik.Install.Common;
using Ixtevik.Install.Platform;
using Ixtevik.Install.Settings;
using Xunit;

namespace Ixtevik.Install.Tests
{
    public class InstallJobTests : IDisposable
    {
        const string DigitalDA022OrDT050 = @"PCI\VEN_10CF&DEV_201C&SUBSYS_00051718&REV_01";
        const string AnalogDA022 = @"PCI\VEN_10CF&DEV_202A&SUBSYS_10F31718&REV_00";

        /// <summary>
        /// xUnit calls Dispose after each test, so the board variable one test sets is cleared
        /// before the next test runs.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DTVI2C_BOARDS", null);
        }

        [Fact]
        public void VerifyPlatformRefusesThisOs()
        {
            MessageManager messages = new MessageManager();
            List<string> errors = new List<string>();
            // The handler records each error text and answers OK, so the check can go on without
            // showing a dialog.
            messages.ErrorNotified += delegate(string message) { errors.Add(message); return DialogResult.OK; };

            // Expecting false assumes the OS running the tests is not supported.
            Assert.False(new InstallManager(messages).VerifyPlatform());
            Assert.Equal(new[] { MessageManager.UNSUPPORTED_OS_MESSAGE }, errors);
        }

        [Fact]
        public void OsVersionIsAFloorWhoseMinorCountsOnlyWithinItsMajor()
        {
            // IsSupportedOS is private and static, so it is reached through reflection and called
            // with a constructed OperatingSystem.
            MethodInfo isSupported = typeof(OSChecker).GetMethod("IsSupportedOS", BindingFlags.NonPublic | BindingFlags.Static);
            Version current = Environment.OSVersion.Version;
            Func<int, int, bool> passes = (major, minor) => (bool)isSupported.Invoke(null,
                new object[] { new OperatingSystem(Environment.OSVersion.Platform, new Version(major, minor)) });

            // A version one major lower but with a higher minor passes, while the same major with
            // a higher minor fails, so the minor decides only when the majors are equal.
            Assert.True(passes(current.Major - 1, current.Minor + 1));
            Assert.False(passes(current.Major, current.Minor + 1));
        }

        [Fact]
        public void BoardsAreRecognizedByAllTheirHardwareIds()
        {
            // Only the digital ID: DT050 answers, DA022 lacks its analog half, DT012 is absent.
            Environment.SetEnvironmentVariable("DTVI2C_BOARDS", DigitalDA022OrDT050 + "=0");
            Dictionary<BoardType, BoardStatus> boards = BoardUtility.GetRecognizedBoard(ProductSettings.SupportedBoards);
            BoardType[] found = new List<BoardType>(boards.Keys).ToArray();
            Assert.Equal(new[] { BoardType.PIX_DT050 }, found);
            // With only DT050 recognised, no analog tuner is reported.
            Assert.False(BoardUtility.ExistAnalogTuner(found));

            // Both halves: DA022 counts, with the statuses of its two devices ORed.
            Environment.SetEnvironmentVariable("DTVI2C_BOARDS", DigitalDA022OrDT050 + "=0;" + AnalogDA022 + "=2");
            boards = BoardUtility.GetRecognizedBoard(ProductSettings.SupportedBoards);
            // Status 0 reads as Active; for DA022 the digital status 0 and analog status 2 combine
            // as 0 | 2 = 2, which reads as Disabled.
            Assert.Equal(BoardStatus.Active, boards[BoardType.PIX_DT050]);
            Assert.Equal(BoardStatus.Disabled, boards[BoardType.PIX_DA022]);
            Assert.False(boards.ContainsKey(BoardType.PIX_DT012));
            // DA022 now counts and brings an analog tuner, so ExistAnalogTuner returns true.
            Assert.True(BoardUtility.ExistAnalogTuner(new List<BoardType>(boards.Keys).ToArray()));
        }
    }
}
