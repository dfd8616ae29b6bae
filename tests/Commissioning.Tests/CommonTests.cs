using System.Threading;
using Xunit;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;

namespace Commissioning.Tests
{
    // 309: the common base classes of the commissioning parts.
    public class CommonTests
    {
        /// <summary>Notes whether it is switched off; while it is being enabled, another thread disables it with a token of its own.</summary>
        private sealed class Switch : DisablableBase
        {
            public bool Off { get; private set; }

            public Thread OtherThread { get; private set; }

            protected override void Disable() => Off = true;

            protected override void Enable()
            {
                OtherThread = new Thread(() => Disable(new DisableToken()));
                OtherThread.Start();
                // the other thread has disabled it already, or waits until this enabling is over
                SpinWait.SpinUntil(() => !OtherThread.IsAlive || (OtherThread.ThreadState & ThreadState.WaitSleepJoin) != 0);
                Off = false;
            }
        }

        [Fact]
        public void Disablable_DisabledByAnotherThreadWhileTheLastTokenIsEnabling_EndsSwitchedOff()
        {
            var disablable = new Switch();
            var token = new DisableToken();
            disablable.Disable(token);

            disablable.Enable(token);
            disablable.OtherThread.Join();

            Assert.True(disablable.IsDisabled);
            Assert.True(disablable.Off);
        }
    }
}
