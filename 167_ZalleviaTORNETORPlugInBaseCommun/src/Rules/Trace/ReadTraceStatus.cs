/*
 * Reuses ConfigureTraceRule with the status command, so the status arrives as a hexadecimal
 * number.
 */
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Trace {
  public class ReadTraceStatus : ConfigureTraceRule {

    protected override TraceCommands TraceCommand {
      get { return TraceCommands.TraceStatus; }
    }
  }
}
