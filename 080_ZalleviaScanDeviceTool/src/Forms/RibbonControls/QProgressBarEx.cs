/*
 * Extends the progress bar with a marquee mode that a timer drives. On each tick, a band 30 units
 * wide slides toward MaxValue and then restarts from zero. SetMarquee starts and stops the timer.
 */
using System;
using Qios.DevSuite.Components;
using System.Windows.Forms;

namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    public class QProgressBarEx : QProgressBar
    {
        private Timer m_oTimer = new Timer();
        private int m_iMarquee = 0;

        public QProgressBarEx()
        {

            // Runs every 25 ms, moving the band 2 units on each tick.
            m_oTimer.Interval = 25;
            m_oTimer.Tick += m_oTimer_Tick;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_oTimer.Stop();
                m_oTimer.Tick -= m_oTimer_Tick;
                m_oTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        void m_oTimer_Tick(object sender, EventArgs e)
        {
            // With m_iMarquee at 40, Value becomes 40 and BottomValue becomes 10. With MaxValue
            // 100, the band restarts once m_iMarquee reaches 130, which takes 65 ticks.
            m_iMarquee += 2;
            base.Value = Math.Min(this.MaxValue, m_iMarquee);
            base.BottomValue = Math.Max(0, m_iMarquee - 30);
            if (this.BottomValue >= this.MaxValue)
                m_iMarquee = 0;
        }

        public void SetMarquee(bool enable)
        {
            // Repeated calls with the same state do nothing, so enabling again does not restart
            // the band.
            if (enable == m_oTimer.Enabled)
                return;

            if (enable)
            {
                base.BlockSize = 1;
                base.BlockMargin = 1;
                m_oTimer.Start();
            }
            else
            {
                // Turning the marquee off resets the position and clears both values, so the bar
                // shows empty.
                m_iMarquee = 0;
                base.Value = 0;
                base.BottomValue = 0;                
                m_oTimer.Stop();
            }
        }
    }
}
