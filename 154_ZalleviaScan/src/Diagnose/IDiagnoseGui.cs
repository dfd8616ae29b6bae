/*
 * Dialog view contract that adds only a request to clear diagnosis messages.
 */
using System;
using Zallevia.Scan.Interfaces;


namespace Zallevia.Scan.Diagnose
{
    public interface IDiagnoseGui : IDialogView
    {
        event EventHandler<EventArgs> OnClearDiagnose;
    }
}
