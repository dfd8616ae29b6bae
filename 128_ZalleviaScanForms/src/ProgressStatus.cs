using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Progress display of a download: the current action as text, the overall progress (action bar) and, with
    /// ShowDetail, the progress of the current step (sub action bar). Percentages are fractions from 0 to 1 spread
    /// over the bar's minimum..maximum. Settable from any thread.
    /// </summary>
    public class ProgressStatus : UserControl
    {
        private readonly Label titleLabel = new Label { AutoSize = true, Location = new Point(3, 3), Name = "titleLabel" };
        private readonly Label actionLabel = new Label { AutoSize = true, Location = new Point(3, 22), Name = "actionLabel" };
        private readonly Label currentActionLabel = new Label { AutoEllipsis = true, Location = new Point(80, 22), Name = "currentActionLabel" };
        private readonly Label progressLabel = new Label { AutoSize = true, Location = new Point(3, 42), Name = "progressLabel" };
        private readonly ProgressBar actionBar = new ProgressBar { Location = new Point(80, 40), Name = "actionBar" };
        private readonly ProgressBar subActionBar = new ProgressBar { Location = new Point(80, 60), Name = "subActionBar" };
        private bool showDetail = true;

        public ProgressStatus()
        {
            Controls.AddRange(new Control[] { titleLabel, actionLabel, currentActionLabel, progressLabel, actionBar, subActionBar });
            actionBar.Maximum = 1000;
            subActionBar.Maximum = 1000;
            ArrangeBars();
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        public string TitleTranslationKey { get; set; }

        public string ActionTranslationKey
        {
            get { return actionLabel.Text; }
            set { actionLabel.Text = value; }
        }

        public string ProgressTranslationKey
        {
            get { return progressLabel.Text; }
            set { progressLabel.Text = value; }
        }

        public string CurrentAction
        {
            get { return currentActionLabel.Text; }
            set { OnUiThread(() => currentActionLabel.Text = value); }
        }

        public bool ActionLabelVisible
        {
            get { return actionLabel.Visible; }
            set { actionLabel.Visible = value; }
        }

        public bool SubActionLabelVisible { get; set; }

        public bool ShowDetail
        {
            get { return showDetail; }
            set
            {
                showDetail = value;
                subActionBar.Visible = value;
            }
        }

        public int ActionMinValue
        {
            get { return actionBar.Minimum; }
            set { actionBar.Minimum = value; }
        }

        public int ActionMaxValue
        {
            get { return actionBar.Maximum; }
            set { actionBar.Maximum = value; }
        }

        public int ActionValue
        {
            get { return actionBar.Value; }
            set { OnUiThread(() => actionBar.Value = Clamp(actionBar, value)); }
        }

        public ProgressBarStyle ActionProgressStyle
        {
            get { return actionBar.Style; }
            set { actionBar.Style = value; }
        }

        public double ActionPercent
        {
            get { return Fraction(actionBar); }
            set { SetProgressBarActionPercentage(value); }
        }

        public int SubActionMinValue
        {
            get { return subActionBar.Minimum; }
            set { subActionBar.Minimum = value; }
        }

        public int SubActionMaxValue
        {
            get { return subActionBar.Maximum; }
            set { subActionBar.Maximum = value; }
        }

        public int SubActionValue
        {
            get { return subActionBar.Value; }
            set { OnUiThread(() => subActionBar.Value = Clamp(subActionBar, value)); }
        }

        public ProgressBarStyle SubActionProgressStyle
        {
            get { return subActionBar.Style; }
            set { subActionBar.Style = value; }
        }

        public double SubActionPercent
        {
            get { return Fraction(subActionBar); }
            set { SetProgressBarSubActionPercentage(value); }
        }

        public void SetProgressBarActionPercentage(double fraction)
        {
            OnUiThread(() => actionBar.Value = Clamp(actionBar, actionBar.Minimum + (int)Math.Round((actionBar.Maximum - actionBar.Minimum) * fraction)));
        }

        public void SetProgressBarSubActionPercentage(double fraction)
        {
            OnUiThread(() => subActionBar.Value = Clamp(subActionBar, subActionBar.Minimum + (int)Math.Round((subActionBar.Maximum - subActionBar.Minimum) * fraction)));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeBars();
        }

        private void ArrangeBars()
        {
            int width = Math.Max(10, ClientSize.Width - 86);
            currentActionLabel.Width = width;
            actionBar.Width = width;
            subActionBar.Width = width;
        }

        private static int Clamp(ProgressBar bar, int value)
        {
            return Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }

        private static double Fraction(ProgressBar bar)
        {
            return bar.Maximum == bar.Minimum ? 0 : (double)(bar.Value - bar.Minimum) / (bar.Maximum - bar.Minimum);
        }

        private void OnUiThread(Action action)
        {
            if (InvokeRequired && IsHandleCreated)
                BeginInvoke(action);
            else
                action();
        }
    }
}
