/*
 * Progress snapshot raised by boot file download services: overall and sub progress, an action
 * message, optional extra text, and the local time it was created.
 */
using System;


namespace Zallevia.Scan.Services
{
  public class BootFileDownloadServiceProgressEventArgs : EventArgs
  {
    public string ActionMessage { get; private set; }

    public string AdditionalInfo { get; private set; }

    public double Progress { get; private set; }

    public double SubProgress { get; private set; }

    public DateTime DateTime { get; private set; }

    public BootFileDownloadServiceProgressEventArgs(double progress, double subProgress, string actionMessage)
    {
      // Taken at construction; the download manager writes this time into each log line.
      this.DateTime = DateTime.Now;
      this.Progress = progress;
      this.SubProgress = subProgress;
      this.ActionMessage = actionMessage;
      // Empty rather than null when no extra text is given.
      this.AdditionalInfo = string.Empty;
    }

    /// <summary>
    /// Chains to the three-argument constructor, then replaces the empty AdditionalInfo.
    /// </summary>
    public BootFileDownloadServiceProgressEventArgs(double progress, double subProgress, string actionMessage, string additionalInfo)
      : this(progress, subProgress, actionMessage)
    {
      this.AdditionalInfo = additionalInfo;
    }
  }
}
