/*
 * Declares a manager that exposes TimeMeasureInformation entries and raises
 * TimeMeasureInformationListChanged for that list. It shares the formulas manager's base
 * interfaces, Initialise and disposal included.
 */
using Zallevia.Notifications.Contract;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.TimeMeasureInformationHandler
{
    public interface ITimeMeasureInformationManager : IManager, INeedDataModel, INeedArchitectureSpecific, INeedCommunication, INeedMessenger, INeedInitialise, IDisposable
    {
        event EventHandler TimeMeasureInformationListChanged;

        IEnumerable<CommonLibBase.TimeMeasureInformation> TimeMeasureInformationList { get; }
    }
}
