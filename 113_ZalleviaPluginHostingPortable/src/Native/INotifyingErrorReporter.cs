/*
 * Extends IErrorReporter with an event that hands an IErrorReport to its subscribers.
 */
namespace Zallevia.Plugin.Hosting.Portable.Native
{
    using System;

    internal interface INotifyingErrorReporter : IErrorReporter
    {
        event EventHandler<IErrorReport> OnUnhandeledException;
    }
}
