/*
 * Supplies the abort command to ControlTraceRule, which handles sending and checking the answer.
 */
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Trace {
  public class AbortTrace : ControlTraceRule {
    protected override TraceCommands TraceCommand {
      get { return TraceCommands.AbortTrace; }
    }
  }
}
