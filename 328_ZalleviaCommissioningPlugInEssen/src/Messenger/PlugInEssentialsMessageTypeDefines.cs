/*
 * Shared message type descriptors used with the messenger; each pairs a name and an argument type
 * with a service type, except HelpFileNameChanged, which passes none.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger
{
  using Zallevia.Commissioning.Common.Interfaces.Messenger;
  using Zallevia.SuiteUI.Contract.ToolView;
  using Zallevia.SuiteUI.WPF.Contract;

  public static class PlugInEssentialsMessageTypeDefines
  {
    public static readonly IMessageType<DataMessageArgs<string>> CurrentPageKeyChanged = new MessageType<DataMessageArgs<string>>(
      "CurrentPageKeyChanged",
      typeof(IToolViewService));

    /// <summary>
    /// Uses ChangedMessageArgs so subscribers receive both the old and the new workspace string.
    /// </summary>
    public static readonly IMessageType<ChangedMessageArgs<string>> WorkspaceChanged = new MessageType<ChangedMessageArgs<string>>(
      "WorkspaceChanged",
      typeof(IToolViewService));

    /// <summary>
    /// The null is cast to a Type array so the constructor call resolves to the array overload.
    /// </summary>
    public static readonly IMessageType<DataMessageArgs<string>> HelpFileNameChanged = new MessageType<DataMessageArgs<string>>(
      "HelpFileNameChanged",
      (System.Type[])null);

    public static readonly IMessageType<MessageArgs> ClipboardChanged = new MessageType<MessageArgs>(
      "ClipboardChanged",
      typeof(IWpfViewProviderService));
  }
}
