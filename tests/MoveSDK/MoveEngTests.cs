/*
 * Tests that MoveEng.OnMoveEvent passes each event to every OnEvent subscriber in subscription
 * order. It hands back the abort value of the last subscriber, or zero when none is subscribed.
 */
using Xunit;

namespace Ixtevik.MoveSDK.Tests
{
    public class MoveEngTests
    {
        [Fact]
        public void EverySubscriberSeesEventAndLastAbortIsReturned()
        {
            MoveEng engine = new MoveEng();
            string seen = "";
            engine.OnEvent += (PX_BURNING_EVENT_CODE id, int param1, double param2, out int abort) => { seen += $"A{(int)id},{param1},{param2};"; abort = 0; };
            engine.OnEvent += (PX_BURNING_EVENT_CODE id, int param1, double param2, out int abort) => { seen += $"B{(int)id},{param1},{param2};"; abort = 7; };

            int answer;
            // param1 arrives as 5, the low 32 bits of 0x100000005, and 250 reaches the handlers as
            // the double param2.
            engine.OnMoveEvent((PX_BURNING_EVENT_CODE)3, 0x100000005L, 250L, out answer);

            Assert.Equal("A3,5,250;B3,5,250;", seen);
            Assert.Equal(7, answer);
        }

        [Fact]
        public void NoSubscriberAnswersZero()
        {
            MoveEng engine = new MoveEng();
            int answer = -1;
            engine.OnMoveEvent((PX_BURNING_EVENT_CODE)1, 1, 2, out answer);
            Assert.Equal(0, answer);

            _OnMoveEventHandler abortAll = (PX_BURNING_EVENT_CODE id, int param1, double param2, out int abort) => abort = 1;
            engine.OnEvent += abortAll;
            // Removing the only handler leaves none, so the answer falls back to zero rather than
            // the removed handler's 1.
            engine.OnEvent -= abortAll;
            answer = -1;
            engine.OnMoveEvent((PX_BURNING_EVENT_CODE)1, 1, 2, out answer);
            Assert.Equal(0, answer);
        }
    }
}
