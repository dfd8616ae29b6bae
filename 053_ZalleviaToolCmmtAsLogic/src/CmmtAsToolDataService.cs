/*
 * Plugs CmmtAs-specific CSV, trace and copy-paste handlers into the generic ToolDataService base.
 * Each factory override builds a new handler or data set and hands it either the logic and
 * messenger it receives, or this class's two list providers. Those providers fetch values through
 * LogicRequestDelegate each time they are called, so a handler reads whatever the logic returns at
 * that moment. Which factory the base calls, and when, is decided by the base class.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.LogicBase.FileHandlers;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Drives.LogicBase.Messenger;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.Logic.CopyPaste;
using Zallevia.Tool.CmmtAs.Logic.SaveLoad;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace;
using Zallevia.Tool.CmmtAs.Logic.FileHandlers;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.ToolData.Contract;
using System.Composition;

namespace Zallevia.Tool.CmmtAs.Logic
{
    /// <summary>
    /// Exported to System.Composition as the IToolDataService contract; [Shared] makes the
    /// container reuse one instance for every import.
    /// </summary>
    [Export(typeof(Zallevia.ToolData.Contract.IToolDataService))]
    [Shared]
    public class CmmtAsToolDataService : ToolDataService
    {
        /// <summary>
        /// The base reads this as its RoleAddress; here it is the CmmtAs internal address I18.
        /// </summary>
        protected override InternalParameterAddress RoleAddress => InternalParameterAddresses.I18;

        /// <summary>
        /// Data set for saving internal parameters; it takes the logic and messenger directly
        /// rather than the list providers.
        /// </summary>
        protected override IToolDataSet CreateCsvInternalParametersDataForSave(ILogic logic, IMessenger messenger)
        {
            return new CsvInternalParametersData(logic, messenger);
        }

        /// <summary>
        /// Device-parameter save data set; CmmtAsCsvDeviceParametersData builds its own
        /// CmmtAsDeviceCsvFileHandler from the logic.
        /// </summary>
        protected override IToolDataSet CreateCsvDeviceParametersDataForSave(ILogic logic, IMessenger messenger)
        {
            return new CmmtAsCsvDeviceParametersData(logic, messenger);
        }
        
        /// <summary>
        /// CSV format 1_1 for internal parameters; a null logic passes a null plugin type instead
        /// of throwing.
        /// </summary>
        protected override ICsvStringHandler CreateInternalCsvFileHandler1_1(ILogic logic, IMessenger messenger)
        {
            return new InternalCsvFileHandler(messenger, GetInternalParametersList, logic?.PluginType);
        }

        /// <summary>
        /// Same inputs as the 1_1 factory, but builds the 1_0 format handler.
        /// </summary>
        protected override ICsvStringHandler CreateInternalCsvFileHandler1_0(ILogic logic, IMessenger messenger)
        {
            return new InternalCsvFileHandler1_0(messenger, GetInternalParametersList, logic?.PluginType);
        }

        /// <summary>
        /// The 1_0 device handler reports a default device file name with a string only, while the
        /// 1_1 variant also receives a uint.
        /// </summary>
        protected override ICsvStringHandler CreateDeviceCsvFileHandler1_0(IMessenger messenger, Action<string> setDefaultDeviceFileNameFunc, IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
        {
            return new CmmtAsDeviceCsvFileHandler(messenger, setDefaultDeviceFileNameFunc, GetDeviceParametersList, readOnlyParameterAddressesNeededInProjectDataModel);
        }

        protected override ICsvStringHandler CreateDeviceCsvFileHandler1_1(IMessenger messenger, Action<string, uint> setDefaultDeviceFileNameFunc, IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
        {
            return new CmmtAsDeviceCsvFileHandler1_1(messenger, setDefaultDeviceFileNameFunc, GetDeviceParametersList, readOnlyParameterAddressesNeededInProjectDataModel);
        }

        /// <summary>
        /// Builds the combined trace handler from a CSV part, a JSON part and the base's
        /// ArchitectureSpecificRequestDelegate.
        /// </summary>
        protected override TraceDataFileHandler CreateTraceDataFileHandler(IMessenger messenger, ILogic logic)
        {
            CmmtAsTraceDataCsvFileHandler traceDataCsvFileHandler = new CmmtAsTraceDataCsvFileHandler();
            // The CSV part gets the messenger and logic here, before it is wrapped, because the
            // composite constructor receives neither.
            traceDataCsvFileHandler.Initialise(messenger, logic);
            return new CmmtAsTraceDataFileHandler(traceDataCsvFileHandler, new CmmtAsTraceDataJsonFileHandler(), ArchitectureSpecificRequestDelegate);
        }

        protected override IDataSet CreateCsvCopyPasteToolData(string parametersContext, DataState dataTreeState, IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel, DataScope component)
        {
            // A fresh Guid on each call gives every copy-paste data set a distinct target id
            // instead of the constructor's default empty Guid.
            return new CmmtAsCsvCopyPasteToolData(parametersContext, dataTreeState, readOnlyParameterAddressesNeededInProjectDataModel, GetDeviceParametersList, GetInternalParametersList, component, Guid.NewGuid());
        }

        protected override InternalCopyPasteCsvHandler CreateInternalCopyPasteCsvHandler()
        {
            return new InternalCopyPasteCsvHandler(GetInternalParametersList);
        }

        protected override ControllerCopyPasteCsvHandler CreateControllerCopyPasteCsvHandler(IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
        {
            return new CmmtAsControllerCopyPasteCsvHandler(GetDeviceParametersList, readOnlyParameterAddressesNeededInProjectDataModel);
        }

        private IEnumerable<IToolValue> GetInternalParametersList()
        {
            // Returns null when no LogicRequestDelegate is set.
            return LogicRequestDelegate?.Invoke().GetToolValueList();
        }

        private IEnumerable<IToolParameter> GetDeviceParametersList()
        {
            // Device parameters come from GetDataList with false, the same call the save and load
            // handlers use.
            return LogicRequestDelegate?.Invoke().GetDataList(false);
        }
    }
}
