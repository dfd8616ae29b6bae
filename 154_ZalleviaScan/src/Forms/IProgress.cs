/*
 * Describes a progress window with two levels, an action and a sub-action. Each level is set
 * either as a value between a minimum and a maximum or through a write-only percentage. It also
 * holds a title and translation keys, and SetWorkerThread gives it a thread and that thread's
 * parameter.
 */
using System;
using System.Threading;

namespace Zallevia.Scan.Forms
{
    public interface IProgress
    {
        string Title { get; set; }
        string TitleTranslationKey { get; set; }
        string ActionTranslationKey { get; set; }
        string ProgressTranslationKey { get; set; }

        string CurrentAction { get; set; }
        int SubActionValue { get; set; }
        int SubActionMinValue { get; set; }
        int SubActionMaxValue { get; set; }
        int ActionValue { get; set; }
        int ActionMinValue { get; set; }
        int ActionMaxValue { get; set; }
        double SubActionPercent { set; }
        double ActionPercent { set; }
        void SetProgressBarActionPercentage(double percent);
        void SetProgressBarSubActionPercentage(double percent);
        void SetWorkerThread(Thread worker, object threadParam);
    }
}
