/*
 * Adapts an IToolValue container for the UI, exposing its saved values, reinit and reboot state,
 * lock state and bounds through the base wrapper's property-change notifications. Assigning
 * Messenger subscribes the wrapper to two message types and at once asks for the current saved
 * state. Both the reply and later saved-state changes go through SetIsProjectSaved, which ignores
 * values marked DoNotPersist. Approximation messages are matched against this wrapper's own
 * address and shown as a notification, which a background task hides after three seconds. Dispose
 * clears Messenger so its subscriptions are removed.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces.ParameterProperties;
using Zallevia.Tool.Drives.Interfaces.Logic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces.ParameterTypes;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Factory;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ParameterProperty;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
	/// <summary>
	/// Wrapper class for Tool Values
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{InternalParameterAddress}, {Name}: ObjectValue = {ObjectValue}")]
	public class ToolValueWrapper : ParameterValueBaseWrapper
	{
		#region private variables

		/// <summary>
		/// Kept so the setter can deregister the same handlers from the previous messenger before
		/// it switches to a new one.
		/// </summary>
		private IMessenger _messenger;

		/// <summary>
		/// Starts true, so Locked depends only on the container's UI writeability until this flag
		/// is cleared.
		/// </summary>
		private bool _isConfiguredWriteable = true;

		#endregion

		#region construction

		public ToolValueWrapper(IToolValue container, ITranslationContainer translationContainer)
			: base(container, translationContainer)
		{
		}

		public IMessenger Messenger
		{
			get => _messenger;
			// Old subscriptions are removed before the field is replaced, then new ones are added.
			// The request is sent last, so the saved flag is set from the current state rather
			// than waiting for the next change. Assigning null only deregisters.
			set
			{
				_messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.DataModelSavedChanged, DataModelSavedChangedMethod);
				_messenger?.Deregister(MessageTypeDefines.ToolValueApproximated, new System.Action<DataMessageArgs<Tuple<object, object, object>>>(ToolValueApproximatedMethod));
				_messenger = value;
				_messenger?.Register<DataMessageArgs<Tuple<object, object, object>>>(MessageTypeDefines.ToolValueApproximated, new System.Action<DataMessageArgs<Tuple<object, object, object>>>(ToolValueApproximatedMethod));
				_messenger?.Register<BoolMessageArgs>(MessageTypeDefines.DataModelSavedChanged, DataModelSavedChangedMethod);
                _messenger?.SendRequest(MessageTypeDefines.DataModelSavedRequest, new RequestMessageArgs<bool>(DataModelSavedRequestMethod, LoggingLevel.Verbose, GetType().Name + ": data model saved request"));
            }
        }

		/// <summary>
		/// Every wrapper registered on the messenger receives this message. The address check in
		/// ShowToastNotification lets only the matching wrapper show the set and approximated
		/// values.
		/// </summary>
		private void ToolValueApproximatedMethod(DataMessageArgs<Tuple<object, object, object>> dataMessageArgs)
		{
			InternalParameterAddress internalParameterAddress = dataMessageArgs?.Data.Item1 as InternalParameterAddress;
			object setValue = dataMessageArgs?.Data.Item2;
			object approximatedValue = dataMessageArgs?.Data.Item3;

			string notificationText = string.Format(Translation.ToolValueApproximatedToolTipContent, setValue, approximatedValue);

			ShowToastNotification(internalParameterAddress, Translation.ToolValueApproximatedToolTipHeader, notificationText);
		}

		private void ShowToastNotification(InternalParameterAddress internalParameterAddress, string notificationHeader, string notificationText)
		{
			if (Equals(InternalParameterAddress, internalParameterAddress))
			{
				NotificationHeader = notificationHeader;
				NotificationText = notificationText;
				ShowNotification = true;

				// The notification is hidden after 3000 ms on a pool thread. The continuation runs
				// only when that task faults, and it logs the inner exception.
				System.Threading.Tasks.Task.Run(SleepTask).ContinueWith(TaskExceptionHandler, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
			}
		}

		public virtual void TaskExceptionHandler(System.Threading.Tasks.Task task)
		{
			Messenger?.Logger?.Fatal(task.Exception?.InnerException?.ToString());
		}

		private void SleepTask()
		{
			System.Threading.Thread.Sleep(3000);
			ShowNotification = false;
		}

		#endregion

		public override uint? MaxStringLength => Container.MaxStringLength;

		/// <summary>
		/// Reports false when the container is not an IToolValue.
		/// </summary>
		public override bool IsNotWrittenToDeviceDirty => (Container as IToolValue)?.IsNotWrittenToDeviceDirty ?? false;

		#region dataModelSaved

		/// <summary>
		/// Stays false until the messenger answers the saved request or reports a change.
		/// </summary>
		private bool _isProjectSaved = false;

		public override bool IsProjectSaved => _isProjectSaved;

		private void SetIsProjectSaved(bool value)
		{
			// For DoNotPersist values the flag never changes and no notification is raised.
			if (!((IToolValue)Container).DoNotPersist)
			{
				_isProjectSaved = value;
                OnPropertyChanged(nameof(IsProjectSaved));
            }
		}

		#endregion

		public override object ObjectLastSavedValue => (Container as IToolValue)?.SavedObjectValue;

		/// <summary>
		/// The saved text is masked only for the "password" data type when it is non-null. A null
		/// saved text passes through unchanged.
		/// </summary>
		public override string LastSavedValueText => (Container as IToolValue)?.DataTypeDefinition.Name == "password" && (Container as IToolValue)?.SavedValueText != null ? "●●●●●●●●" : (Container as IToolValue)?.SavedValueText;

		public override bool IsDisabled => false;

		public override bool HasExternalMapping => false;

		public override IEnumerable<IGrouping<string, IExternalParameterMappingDefinition>> ExternalMappings => null;

		public InternalParameterAddress InternalParameterAddress => (Container as IToolValue)?.InternalParameterAddress;

		public override IDataTypeDefinition SelectedUnionDataTypeDefinition
		{
			get => ((IToolValue)Container).SelectedUnionDataTypeDefinition;
			set
			{
				((IToolValue)Container).SelectedUnionDataTypeDefinition = value;
			}
		}

		/// <summary>
		/// For example, with IsConfiguredWriteable true and IsUIWriteable false, Locked is true. A
		/// container that is not an IToolValue counts as UI-writeable.
		/// </summary>
		public override bool Locked => !IsConfiguredWriteable || !((Container as IToolValue)?.IsUIWriteable ?? true);

		public virtual bool IsConfiguredWriteable
		{
			get => _isConfiguredWriteable;
			set
			{
				// The early return avoids duplicate notifications. Locked is raised as well
				// because it is derived from this flag.
				if (value == _isConfiguredWriteable)
				{
					return;
				}

				_isConfiguredWriteable = value;
				OnPropertyChanged(nameof(Locked));
				OnPropertyChanged(nameof(IsConfiguredWriteable));
			}
		}

		/// <summary>
		/// Passes the ReinitGroup property of the encapsulated toolvalue to the ToolValueWrapper for the IParameterValueBase interface.
		/// </summary>
		public override KeyValueFileInfoWrapper<uint, string> ReinitGroup => (Container as IToolValue)?.ReinitGroup;

		/// <summary>
		/// Checks, whether the reinit icon should be visible or not.
		/// It is only visible for reinitGroups that are greater than reboot group AND only, when the parameter is userWriteable.
		/// </summary>
		public override bool ReinitIconVisible => ReinitGroup != null && ReinitGroup.Key > 1 && IsUserWriteable;

		/// <summary>
		/// Checks, whether the reboot icon should be visible or not.
		/// It is only visible for reinitGroups that are equal to reboot group AND only, when the parameter is userWriteable.
		/// </summary>
		public override bool RebootIconVisible => ReinitGroup != null && ReinitGroup.Key == 1 && IsUserWriteable;

		/// <summary>
		/// Gets the tool value's component path.
		/// </summary>
		public override FullComponentPath ComponentPath
		{
			get
			{
				// A new path with fixed values is built on every get. None of its values come from
				// the container.
				return new FullComponentPath(uint.MaxValue, Translation.DIAGNOSIS_LEVEL_INTERNAL, 0, Translation.DIAGNOSIS_LEVEL_INTERNAL, 0);
			}
		}

		#region method

		/// <inheritdoc />
		protected override void OnContainerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
		{

            // Maps container property names onto the wrapper properties derived from them, so
            // bindings on the wrapper refresh.
            if (propertyChangedEventArgs.PropertyName == nameof(IToolValue.IsNotWrittenToDeviceDirty))
            {
                OnPropertyChanged("IsNotWrittenToDeviceDirty");
            }

            // A new group key can switch either icon on or off, so both visibility properties are
            // raised.
            if (propertyChangedEventArgs.PropertyName.Equals(nameof(IToolValue.ReinitGroup)))
			{
				OnPropertyChanged(nameof(ReinitGroup));
				OnPropertyChanged(nameof(ReinitIconVisible));
				OnPropertyChanged(nameof(RebootIconVisible));
			}

			// User writeability is part of both icon visibility conditions.
			if (propertyChangedEventArgs.PropertyName.Equals(nameof(IToolValue.IsUserWriteable)))
			{
				OnPropertyChanged(nameof(OnContainerPropertyChanged));
				OnPropertyChanged(nameof(ReinitIconVisible));
				OnPropertyChanged(nameof(RebootIconVisible));
			}

			if (propertyChangedEventArgs.PropertyName.Equals(nameof(IToolValue.IsUIWriteable)))
			{
				OnPropertyChanged(nameof(Locked));
			}
		}

		/// <summary>
		/// The reply to the request sent by the Messenger setter.
		/// </summary>
		private void DataModelSavedRequestMethod(bool obj)
		{
			SetIsProjectSaved(obj);
		}

		/// <summary>
		/// Later saved-state changes use the same path as the initial reply.
		/// </summary>
		private void DataModelSavedChangedMethod(BoolMessageArgs boolMessageArgs)
		{
			SetIsProjectSaved(boolMessageArgs.Value);
		}

		#region set min/max/default

		/// <summary>
		/// The cast to IToolValue&lt;TType&gt; throws when TType does not match the container's
		/// type. The catch turns that, and any exception from the setter, into false. For example,
		/// SetNewMinimum&lt;int&gt; on a value of another type returns false.
		/// </summary>
		public bool SetNewMinimum<TType>(TType value)
		{
			try
			{
				((IToolValue<TType>)Container).SetNewMinimum(value);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Same pattern as SetNewMinimum, including false on a type mismatch.
		/// </summary>
		public bool SetNewMaximum<TType>(TType value)
		{
			try
			{
				((IToolValue<TType>)Container).SetNewMaximum(value);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Same pattern as SetNewMinimum, including false on a type mismatch.
		/// </summary>
		public bool SetNewDefault<TType>(TType value)
		{
			try
			{
				((IToolValue<TType>)Container).SetNewDefault(value);
				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion set min/max/default

		#region disposable

		public override void Dispose()
		{
			base.Dispose();
			// Assigning null runs the setter, which deregisters both handlers and sends no
			// request.
			Messenger = null;
		}

		#endregion

		#endregion
	}
}
