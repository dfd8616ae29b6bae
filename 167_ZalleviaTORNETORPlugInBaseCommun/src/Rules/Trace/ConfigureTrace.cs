/*
 * Supplies the configure command to ConfigureTraceRule, which stores the answer as a hexadecimal
 * number.
 */
using Zallevia.TORNETOR.PlugInBase.Communication.Parameters;

namespace Zallevia.TORNETOR.PlugInBase.Communication.Rules.Trace {
  public class ConfigureTrace : ConfigureTraceRule {

    protected override TraceCommands TraceCommand {
      get { return TraceCommands.ConfigureTrace; }
    }
  }
}
