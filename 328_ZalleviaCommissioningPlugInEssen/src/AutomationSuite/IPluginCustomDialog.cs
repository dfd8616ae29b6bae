/*
 * Contract for a plug-in dialog that is also a view container, signalling completion through an
 * event whose arguments carry one object.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite
{
  using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
  using Zallevia.SuiteUI.Contract.Dialog;

  using System;

  public interface IPluginCustomDialog : ICustomDialog2, IViewContainer
  {
    event EventHandler<ObjectEventArgs> Finished;

    bool ProcessKeyboardAction(int keyDataModifierKeys, int keyDataKey);
  }
}
