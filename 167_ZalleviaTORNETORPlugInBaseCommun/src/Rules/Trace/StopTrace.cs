/*
 * Supplies the stop command to ControlTraceRule; a valid answer sets the value to true.
 */
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Trace {
  public class StopTrace : ControlTraceRule {
    protected override TraceCommands TraceCommand {
      get { return TraceCommands.StopTrace; }
    }
  }
}
