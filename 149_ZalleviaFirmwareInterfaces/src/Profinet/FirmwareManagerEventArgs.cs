/*
 * Profinet progress report that adds an error code, a state and a finished flag.
 */
using Zallevia.FirmwareInterfaces.CPX;

namespace Zallevia.FirmwareInterfaces.Profinet
{
  public class FirmwareManagerEventArgs : FirmwareManagerProgressEventArgs
  {
    public int Error { get; private set; }

    public bool Finished { get; private set; }

    public uint State { get; private set; }

    /// <summary>
    /// Casting before dividing keeps the fraction: a percent of 45 gives 0.45, not the 0 that uint
    /// division would give; Finished stays false.
    /// </summary>
    public FirmwareManagerEventArgs(int error, uint state, uint percent) : base((double) percent / 100.0, string.Empty, 0)
    {
      this.Error = error;
      this.State = state;
    }

    /// <summary>
    /// Final report: progress is 1.0 and Finished is true.
    /// </summary>
    public FirmwareManagerEventArgs(int error, uint state) : base(1.0, string.Empty, 0)
    {
      this.Error = error;
      this.State = state;
      this.Finished = true;
    }
  }
}
