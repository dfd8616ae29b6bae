/*
 * Message arguments that add the previous value to the new data, logging level and message passed
 * to the base class.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger
{
  using Zallevia.Commissioning.Common.Interfaces.Messenger;

  public class ChangedMessageArgs<TType> : DataMessageArgs<TType>
  {
    public ChangedMessageArgs(TType oldData, TType data, LoggingLevel loggingLevel, string loggingMessage)
      : base(data, loggingLevel, loggingMessage)
    {
      this.OldData = oldData;
    }
    public TType OldData { get; }
  }
}
