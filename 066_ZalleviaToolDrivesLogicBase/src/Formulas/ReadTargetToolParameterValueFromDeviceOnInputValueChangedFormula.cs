/*
 * Reads the formula's target parameters back from the device whenever an input's value changes,
 * but only while the logic is connected. The connection state arrives through a messenger message
 * that sets _isOnline and re-runs the calculation, so a read also happens when the connection is
 * established.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.LogicBase.DynamicDataDefines;
using Zallevia.Tool.Drives.Localisation.Resources;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
	public abstract class ReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula : Formula
	{
		private bool _isOnline = false;

		public ReadTargetToolParameterValueFromDeviceOnInputValueChangedFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
		{
		}

		protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
		{

			// An empty property name also passes, so both value changes and untargeted triggers
			// lead to a read.
			if (propertyName != string.Empty && propertyName != nameof(IToolParameter.ObjectValue))
				return;

			if (!_isOnline)
				return;

			// The read runs asynchronously and returns before the device answers.
			Logic.ReadParametersFromDeviceAsync(toolParametersTargets, ReadParametersFromDeviceAsyncCallback, false);
		}

		private void ReadParametersFromDeviceAsyncCallback(IParameterisationResult result)
		{
		}

		protected override void RegisterMessenger()
		{
			base.RegisterMessenger();
			// Registered after base and deregistered before it, so the handler is active only
			// while base registration is in place.
			Messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
		}

		protected override void DeregisterMessenger()
		{
			Messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
			base.DeregisterMessenger();
		}

		private void LogicConnectionStateChangedMethod(DataMessageArgs<LogicOnlineState> dataMessageArgs)
		{
			// Both the identifying connected state and the full online state count as online; any
			// other state blocks reads.
			_isOnline = dataMessageArgs.Data == LogicOnlineState.IdentAsyncConnected || dataMessageArgs.Data == LogicOnlineState.Online;
			TriggerCalculation();
		}
	}
}
