/*
 * Declares parameter access. Single and batch reads and writes of IToolParameter report an
 * IParameterisationResult through a callback. Slot removal and cam table or touch probe activation
 * report a MethodReturnCode, and a factory reset reports a bool. Three numbered cyclic read loops
 * each take a parameter set, a wait time and a callback, and each has its own Start and Stop that
 * return a bool.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using System.Collections.Generic;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public interface IParameterisation : INeedMessenger
    {
        void ReadParameterAsync(IToolParameter parameter, Action<IParameterisationResult> callback);

        void WriteParameterAsync(IToolParameter parameter, Action<IParameterisationResult> callback);

        /// <summary>
        /// Only the batch read has a silent flag, which defaults to false; the batch write has
        /// none.
        /// </summary>
        void ReadParametersAsync(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback, bool silent = false);

        void WriteParametersAsync(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback);

        void RemoveParameterSet(ushort requestedSlotIndex, Action<MethodReturnCode> callback);

        void RemoveApplicationInformation(ushort requestedSlotIndex, Action<MethodReturnCode> callback);

        void RestoreToFactorySettingsAsync(Action<bool> callback);

        bool StartCyclicParametersRead1(IEnumerable<IToolParameter> allReadableParameters, int waitTime, Action<IParameterisationResult> callback);

        /// <summary>
        /// Each numbered Start is paired with a Stop of the same number.
        /// </summary>
        bool StopCyclicParametersRead1();

        bool StartCyclicParametersRead2(IEnumerable<IToolParameter> monitorParameters, int waitTime, Action<IParameterisationResult> callback);

        bool StopCyclicParametersRead2();

        bool StartCyclicParametersRead3(IEnumerable<IToolParameter> monitorParameters, int waitTime, Action<IParameterisationResult> callback);

        bool StopCyclicParametersRead3();

        void CleanUp();

        void ActivateCamTableParametersAsync(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback);

        void ActivateTouchProbeParametersAsync(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback);
    }
}
