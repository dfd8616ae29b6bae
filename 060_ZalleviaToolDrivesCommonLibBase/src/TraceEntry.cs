/*
 * Holds one trace sample: a timestamp and the signal values captured with it, stored as the given
 * list reference.
 */
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.CommonLibBase
{
  public class TraceEntry
  {
    public TraceEntry(ulong timeStamp, List<object> signals)
    {
      TimeStamp = timeStamp;
      Signals = signals;
    }

    public ulong TimeStamp { get; }

    public List<object> Signals { get; }
  }
}
