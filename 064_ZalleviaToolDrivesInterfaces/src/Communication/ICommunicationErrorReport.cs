/*
 * Declares error, warning and info reporting, where each severity has a Send method and an event
 * carrying ReportEventArgs, plus a bool DeviceAnswering event and a dictionary from method
 * addresses to bool flags.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using System.Collections.Generic;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public interface ICommunicationErrorReport
    {
        event EventHandler<ReportEventArgs> ReportError;
        event EventHandler<ReportEventArgs> ReportWarning;
        event EventHandler<ReportEventArgs> ReportInfo;

        event EventHandler<bool> DeviceAnswering;

        void SendErrorReport(ReportEventArgs reportEventArgs);

        void SendWarningReport(ReportEventArgs reportEventArgs);

        void SendInfoReport(ReportEventArgs reportEventArgs);

        IDictionary<MethodAddress, bool> MethodCheckDictionary { get; }
    }
}
