/*
 * Supplies the standard button sets for dialogs. Each caption comes from localized resources, and
 * each result is a DialogResult cast to int. These are expression-bodied properties, so every read
 * builds a new array and new buttons, and a caller may change its copy freely. Ok passes true as
 * the third constructor argument. Cancel passes false and true as the third and fourth.
 */
using Zallevia.DeviceServices.View.Properties;

namespace Zallevia.DeviceServices.View.DialogService
{
  using SuiteUI.Contract.Dialog;

  public static class DialogButtons
  {
    public static DialogButton[] YesNoCancel => new[]
    {
      new DialogButton(Resources.Suite_DeviceServicesView_Yes, (int) DialogResult.Yes),
      new DialogButton(Resources.Suite_DeviceServicesView_No, (int) DialogResult.No),
      new DialogButton(Resources.Suite_DeviceServicesView_Cancel, (int) DialogResult.Cancel, false, true)
    };

    public static DialogButton[] YesNo => new[]
    {
      new DialogButton(Resources.Suite_DeviceServicesView_Yes, (int) DialogResult.Yes),
      new DialogButton(Resources.Suite_DeviceServicesView_No, (int) DialogResult.No)
    };

    public static DialogButton[] Ok => new[]
    {
      new DialogButton(Resources.Suite_DeviceServicesView_Ok, (int) DialogResult.Ok, true)
    };

    public static DialogButton[] OkCancel => new[]
    {
      new DialogButton(Resources.Suite_DeviceServicesView_Ok, (int) DialogResult.Ok, true),
      new DialogButton(Resources.Suite_DeviceServicesView_Cancel, (int) DialogResult.Cancel, false, true)
    };

    /// <summary>
    /// Holds the same Ok/Cancel pair as OkCancel, but built from the DialogButton type in
    /// Zallevia.DialogService for callers that need that type.
    /// </summary>
    public static Zallevia.DialogService.DialogButton[] OkCancelDialogButtons => new[]
    {
      new Zallevia.DialogService.DialogButton(Resources.Suite_DeviceServicesView_Ok, (int) DialogResult.Ok, true),
      new Zallevia.DialogService.DialogButton(Resources.Suite_DeviceServicesView_Cancel, (int) DialogResult.Cancel, false, true)
    };
  }
}
