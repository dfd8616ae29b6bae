/*
 * Contract for a plug-in page that combines the suite page, view container and data issue manager
 * roles. Callers set error, warning and active-value-is-different state on it through separate
 * setters, both as key lists and as counts, and can read the keys back.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite
{
  using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
  using Zallevia.SuiteUI.Contract.ToolView;

  using System.Collections.Generic;

  public interface IPluginPage : IPage4, IViewContainer, INeedDataIssueManagers
  {
    System.Guid PageMenuViewId { get; }

    IEnumerable<string> ErrorKeys { get; }

    IEnumerable<string> WarningKeys { get; }

    IEnumerable<string> ActiveValueIsDifferentKeys { get; }

    string NavigationUrl { get; }

    /// <summary>
    /// Declared with new, so it hides a PageKey member of a base interface and gives callers of
    /// this interface a settable property.
    /// </summary>
    new string PageKey { get; set; }

    /// <summary>
    /// Hides the base ContextKey the same way as PageKey.
    /// </summary>
    new string ContextKey { get; set; }

    bool ForceResume { get; }

    object GetMenuView();

    IEnumerable<string> GetParameterAddresses();

    void SetActiveValueIsDifferentKeys(IEnumerable<string> activeValueIsDifferentKeys);

    void SetWarningKeys(IEnumerable<string> warningKeys);

    void SetErrorKeys(IEnumerable<string> errorKeys);

    void SetErrorCount(int errorCount);

    void SetWarningCount(int warningCount);

    void SetActiveValueIsDifferentCount(int activeValueIsDifferentCount);

    bool ProcessKeyboardAction(int modifierKeys, int dataKey);

    void SetForceResume();
  }
}
