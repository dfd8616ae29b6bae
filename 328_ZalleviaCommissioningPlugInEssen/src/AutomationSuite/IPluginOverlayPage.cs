/*
 * Contract for a named overlay page that exposes its content as a view reference and offers
 * keyboard handling and a completion event.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite
{
  using Zallevia.SuiteUI.Contract;

  using System;

  public interface IPluginOverlayPage : IViewContainer
  {
    ViewReference Content { get; }

    string Name { get; }

    bool ProcessKeyboardAction(int modifierKeys, int dataKey);

    event EventHandler Finished;
  }
}
