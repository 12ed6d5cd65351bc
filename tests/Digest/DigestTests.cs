/*
 * Drives the managed IAnalyzerFilter wrapper against a fake native filter whose function table is
 * built in unmanaged memory. The tests check that messages reach the native SetPlugInOutputFile
 * slot, that a null message or any use after Dispose answers E_POINTER, and that repeated Dispose
 * calls release only once. They also check the genre chosen for detector input and the copying of
 * native range and plug-in information.
 */
using System;
using System.Runtime.InteropServices;
using Ixtevik.TotalTV.Logic.Digest;
using Ixtevik.TotalTV.Logic.Digest.BelviZa;
using Xunit;

namespace Ixtevik.TotalTV.Logic.Digest.Tests
{
    public unsafe class DigestTests
    {
        /// <summary>
        /// The standard COM HRESULT for an invalid pointer, held as a signed int.
        /// </summary>
        const int E_POINTER = unchecked((int)0x80004003);

        /// <summary>
        /// The host's native filter: its Release counts calls and its message slot records what it receives.
        /// </summary>
        unsafe class HostFilter
        {
            /// <summary>
            /// These delegates match the signatures of the native slots, and Marshal turns them
            /// into function pointers.
            /// </summary>
            delegate uint ReleaseSlot(global::IAnalyzerFilter* self);
            delegate int MessageSlot(global::IAnalyzerFilter* self, Guid* plugIn, char* fileName);

            /// <summary>
            /// The delegates are held in fields so they, and the function pointers made from them,
            /// stay alive as long as the host object.
            /// </summary>
            readonly ReleaseSlot release_;
            readonly MessageSlot message_;
            public readonly global::IAnalyzerFilter* Native;
            /// <summary>
            /// The counters and captured arguments let tests see what reached the native side.
            /// </summary>
            public int Releases, Messages;
            public Guid PlugIn;
            public string FileName;

            public HostFilter()
            {
                release_ = self => (uint)++Releases;
                message_ = (self, plugIn, fileName) =>
                {
                    Messages++;
                    PlugIn = *plugIn;
                    FileName = new string(fileName);
                    // The test checks that the value 0x12 passes back unchanged through
                    // SendMessageToPlugIn.
                    return 0x12;
                };
                IAnalyzerFilterVtbl* vtbl = (IAnalyzerFilterVtbl*)Marshal.AllocHGlobal(sizeof(IAnalyzerFilterVtbl));
                *vtbl = default(IAnalyzerFilterVtbl);
                vtbl->Release = (void*)Marshal.GetFunctionPointerForDelegate(release_);
                vtbl->SetPlugInOutputFile = (void*)Marshal.GetFunctionPointerForDelegate(message_);
                Native = (global::IAnalyzerFilter*)Marshal.AllocHGlobal(sizeof(global::IAnalyzerFilter));
                // The filter object holds only its table pointer, as a COM-style interface does.
                Native->lpVtbl = vtbl;
            }
        }

        [Fact]
        public void OutputFileMessageReachesPlugInThroughFilter()
        {
            HostFilter host = new HostFilter();
            Guid plugIn = Guid.NewGuid();
            using (IAnalyzerFilter filter = new IAnalyzerFilter(host.Native, AnalyzerPosition.DecodedVideo))
            {
                // The plug-in GUID and the message's file name must both arrive in the native
                // call, and its result is returned as is.
                Assert.Equal(0x12, filter.SendMessageToPlugIn(plugIn, new SetOutputFileMessage(@"C:\digest\out.dat")));
            }
            Assert.Equal(1, host.Messages);
            Assert.Equal(plugIn, host.PlugIn);
            Assert.Equal(@"C:\digest\out.dat", host.FileName);
        }

        [Fact]
        public void NullMessageAnswersEPointerWithoutReachingFilter()
        {
            HostFilter host = new HostFilter();
            IAnalyzerFilter filter = new IAnalyzerFilter(host.Native, AnalyzerPosition.EncodedAudio);
            // With a null message the wrapper answers E_POINTER itself and never calls the native
            // slot.
            Assert.Equal(E_POINTER, filter.SendMessageToPlugIn<SetOutputFileMessage>(Guid.NewGuid(), null));
            Assert.Equal(0, host.Messages);
        }

        [Fact]
        public void DisposeReleasesOnceAndLaterMessagesAnswerEPointer()
        {
            HostFilter host = new HostFilter();
            IAnalyzerFilter filter = new IAnalyzerFilter(host.Native, AnalyzerPosition.EncodedVideo);
            filter.Dispose();
            // The second Dispose must not call Release again.
            filter.Dispose();
            Assert.Equal(1, host.Releases);
            // After disposal a message is refused with E_POINTER and does not reach the released
            // filter.
            Assert.Equal(E_POINTER, filter.SendMessageToPlugIn(Guid.NewGuid(), new SetOutputFileMessage("out.dat")));
            Assert.Equal(0, host.Messages);
        }

        [Theory]
        [InlineData(0x01, 0x05, 0x0100)]
        [InlineData(0x01, 0x00, 0x0100)]
        [InlineData(0x02, 0x01, 0x0200)]
        [InlineData(0x00, 0x01, 0x0200)]
        public void OnlyLevel1SportsGenreBecomesSports(byte level1, byte level2, int genre)
        {
            DigestDetectorInput input = new DigestDetectorInput("v.ts", "a.ts", level1, level2, 60);
            Assert.Equal(genre, (int)input.genre_);
        }

        [Fact]
        public void DigestRangeCopiesNativeRange()
        {
            DigestPlayRange native = new DigestPlayRange { begin_ = 1500, end_ = 98000 };
            DigestRange range = new DigestRange(&native);
            Assert.Equal(1500u, range.begin_);
            Assert.Equal(98000u, range.end_);
        }

        [Fact]
        public void PlugInInfoCopiesNativeStringsAndAssigns()
        {
            PlugInInfo info;
            // The strings are pinned only inside fixed, so PlugInInfo must copy them into managed
            // strings while it is being built.
            fixed (char* name = "Detector", copyright = "(c) Maker", version = "1.2")
            {
                info = new PlugInInfo(name, copyright, version);
            }
            PlugInInfo copy = new PlugInInfo();
            // Assign returns the instance it was called on.
            Assert.Same(copy, copy.Assign(info));
            Assert.Equal("Detector", copy.plugInName_);
            Assert.Equal("(c) Maker", copy.plugInCopyrightName_);
            Assert.Equal("1.2", copy.plugInVersion_);
        }
    }
}
