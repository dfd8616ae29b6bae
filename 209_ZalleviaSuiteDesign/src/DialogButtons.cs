/*
 * Supplies ready-made button sets for the dialog service, with captions taken from the localized
 * resources and each button tied to the DialogResult it reports. Every getter builds a new array
 * of new DialogButton objects on each access, so a caller can alter or keep its set without
 * affecting any other caller.
 */
using Zallevia.DialogService;
using Zallevia.Suite.Design.Properties;

namespace Zallevia.Suite.Design
{
    public static class DialogButtons
    {
        public static DialogButton[] OkCancelDialogButtons
        {
            get
            {
                // In the two-button sets the first boolean flag is set only on the affirmative
                // button and the second only on the negative one.
                return new[]
                {
                    new DialogButton(
                        Resources.Suite_Design_Ok,
                        DialogResult.Ok,
                        true,
                        false),
                    new DialogButton(
                        Resources.Suite_Design_Cancel,
                        DialogResult.Cancel,
                        false,
                        true)
                };
            }
        }

        public static DialogButton[] YesNoDialogButtons
        {
            get
            {
                return new[]
                {
                    new DialogButton(
                        Resources.Suite_Design_Yes,
                        DialogResult.Yes,
                        true,
                        false),
                    new DialogButton(
                        Resources.Suite_Design_No,
                        DialogResult.No,
                        false,
                        true)
                };
            }
        }

        public static DialogButton[] SendDontSendErrorReportDialogButtons
        {
            get
            {
                // Send maps to DialogResult.Yes, don't send to No and show details to Details, so
                // callers test those results; the second flag is false on all three buttons.
                return new[]
                {
                    new DialogButton(
                        Resources.Suite_Design_SendErrorBtn,
                        DialogResult.Yes,
                        true,
                        false),
                    new DialogButton(
                        Resources.Suite_Design_DontSendErrorBtn,
                        DialogResult.No,
                        false,
                        false),
                    new DialogButton(
                        Resources.Suite_Design_ShowDetailsBtn,
                        DialogResult.Details,
                        false,
                        false)
                };
            }
        }

        public static DialogButton[] Ok
        {
            get
            {
                // Single-button set holding the same OK button as the first entry of
                // OkCancelDialogButtons.
                return new[]
                {
                    new DialogButton(
                        Resources.Suite_Design_Ok,
                        DialogResult.Ok,
                        true,
                        false)
                };
            }
        }
    }
}
