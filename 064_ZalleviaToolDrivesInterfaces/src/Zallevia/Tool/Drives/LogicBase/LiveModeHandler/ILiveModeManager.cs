using System;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;

using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.LiveModeHandler
{
    /// <summary>
    /// Managing instance for the live mode.
    /// </summary>
    [Plugin.Annotations.Names(new[] {
            nameof(ILiveModeManager)
                   }
    )]
public interface ILiveModeManager : IManager,
                                                INeedDataModel,
                                                INeedArchitectureSpecific,
                                                INeedCommunication,
                                                INeedMessenger,
                                                INeedInitialise,
                                                IDisposable
    {
        /// <summary>
        /// Gets or sets a value indicating whether [cyclic parameter read enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [cyclic parameter read enabled]; otherwise, <c>false</c>.
        /// </value>
        bool IsCyclicParameterReadEnabled
        {
            // Parameter reading and its monitoring are separate flags on this contract, so turning
            // on monitoring does not by itself turn on reading.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [cyclic read parameter monitoring enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [cyclic read parameter monitoring enabled]; otherwise, <c>false</c>.
        /// </value>
        bool IsCyclicReadParameterMonitoringEnabled
        {
            // A separate flag from IsCyclicParameterReadEnabled; callers should not assume setting
            // one changes the other.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [cyclic diagnosis read enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [cyclic diagnosis read enabled]; otherwise, <c>false</c>.
        /// </value>
        bool IsCyclicDiagnosisReadEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Registers to urgent update.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="parameterAddresses">The parameter addresses.</param>
        void RegisterUrgentUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses);

        /// <summary>
        /// Deregisters from urgent update.
        /// </summary>
        /// <param name="token">The token.</param>
        void DeregisterUrgentUpdateSet(object token);

        /// <summary>
        /// Registers to fast update.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="parameterAddresses">The parameter addresses.</param>
        void RegisterFastUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses);

        /// <summary>
        /// Deregisters from fast update.
        /// </summary>
        /// <param name="token">The token.</param>
        void DeregisterFastUpdateSet(object token);

        /// <summary>
        /// Registers to slow update.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="parameterAddresses">The parameter addresses.</param>
        void RegisterSlowUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses);

        /// <summary>
        /// Deregisters from slow update.
        /// </summary>
        /// <param name="token">The token.</param>
        void DeregisterSlowUpdateSet(object token);
        // Restarts cyclic parameter reading; this interface gives no guarantee whether it also
        // affects diagnosis reading, which has its own toggle and stop.
        void RestartParameterReading();
        // Each call flips the current parameter reading state, so two calls in a row return it to
        // where it began; use StopParameterReading where a known end state is required.
        void ToggleParameterReading();
        // Flips cyclic diagnosis reading independently of parameter reading, with the same
        // two-calls-undo rule as ToggleParameterReading.
        void ToggleDiagnosisReading();
        // Separate from StopDiagnosisReading so one kind of cyclic reading can end while the other
        // keeps running.
        void StopParameterReading();
        void StopDiagnosisReading();
    }
}
