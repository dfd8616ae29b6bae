using System;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Dockable log of a download, backup or restore: one line per message, each with its time.
    /// </summary>
    public class LogPanel : BasePanel
    {
        private readonly TextBox log;

        public LogPanel()
        {
            log = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Dock = DockStyle.Fill,
                Name = "log"
            };
            Controls.Add(log);
            Name = "LogPanel";
            Text = "Log";
        }

        /// <summary>
        /// Appends the message (from any thread) and scrolls to it.
        /// </summary>
        public void AddLogMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddLogMessage), message);
                return;
            }
            log.AppendText(DateTime.Now.ToString("HH:mm:ss") + "  " + message + Environment.NewLine);
        }

        public void ClearLogMessages()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ClearLogMessages));
                return;
            }
            log.Clear();
        }

        public string LogText
        {
            get { return log.Text; }
        }
    }
}
