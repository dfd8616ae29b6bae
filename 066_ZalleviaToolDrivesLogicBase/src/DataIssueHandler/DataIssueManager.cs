/*
 * Tracks which device parameters and internal tool values currently carry errors or warnings, and
 * announces changes over the messenger. ReadListsNew rebuilds four lists wholesale from the
 * logic's data lists on initialisation, on a data-model-loaded message and when held-back
 * notifications are flushed. After that, the four change handlers registered through the Messenger
 * setter patch the lists one item at a time. Every state-change notification goes through
 * SendDataErrorStateChanged or SendDataWarningStateChanged, which hold it back while eventing is
 * suspended or any disable token is held. The issue lists, the token lists and the held-back lists
 * each have their own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.DataIssueHandler;

[EssentialForLogicModuleAddressStrings(new string[] { })]
public class DataIssueManager : IDataIssueManager, IManager, INeedDataModel, INeedArchitectureSpecific, INeedCommunication, INeedMessenger, INeedInitialise, IDisposable
{
	// Source of the full parameter and tool-value lists; every query on it uses ?., so a null
	// logic leaves the issue lists null.
	private readonly ILogic _logic;

	private IMessenger _messenger;

	private bool _sendErrorRequested;

	private bool _sendWarningRequested;

	// Set by SuspendEventing and cleared by ResumeEventing; while true, the Send methods hold
	// notifications back instead of sending them.
	private bool _eventingDisabled;

	// Items whose change arrived while notifications were held back; SendBufferedChanges empties
	// these lists and runs a full rebuild in their place.
	private readonly List<IToolParameter> _sendErrorRequestedDeviceErrorParameters;

	private readonly List<IToolValue> _sendErrorRequestedInternalErrorParameters;

	private readonly List<IToolParameter> _sendWarningRequestedDeviceWarningParameters;

	private readonly List<IToolValue> _sendWarningRequestedInternalWarningParameters;

	// Number of entries the history getter returns; the stored history may grow to twice this
	// before it is trimmed.
	public int HistoryMaxCount => 100;

	// Guards the four issue lists; each handler and the rebuild release it before sending any
	// message.
	private readonly object _issueParametersLockObject = new object();

	// Guards both token lists.
	private readonly object _disableStateHoldersLockObject = new object();

	// Guards the four held-back lists and the decision in the Send methods whether to hold a
	// notification back.
	private readonly object _sendRequestIssueParametersLockObject = new object();

	// Tokens currently disabling reporting; a token added twice must be enabled twice, because
	// Remove drops only one occurrence.
	private readonly List<DisableStateToken> _disableStateHolders = new List<DisableStateToken>();

	// Every token ever added, trimmed in blocks; EnableIssueReporting never removes from it.
	private readonly List<DisableStateToken> _disableStateHoldersChacheHistory = new List<DisableStateToken>();

	public DataIssueManager(ILogic logic)
	{
		_logic = logic;
		_sendErrorRequestedDeviceErrorParameters = new List<IToolParameter>();
		_sendErrorRequestedInternalErrorParameters = new List<IToolValue>();
		_sendWarningRequestedDeviceWarningParameters = new List<IToolParameter>();
		_sendWarningRequestedInternalWarningParameters = new List<IToolValue>();
	}

	// True while at least one disable token is held; the Send methods read it inside the send
	// lock, so the token lock is taken nested within that one.
	public bool DataIssueManagerIsSilent
	{
		get
		{
			lock (_disableStateHoldersLockObject)
			{
				return _disableStateHolders.Any();
			}
		}
	}

	// Re-checks each listed item's current flag instead of trusting list membership, and returns
	// false while a list is null (before the first rebuild or after Dispose), because the
	// null-propagated result then compares unequal to true.
	public bool HasAnyParameterErrors
	{
		get
		{
			bool? anyDeviceErrors;
			lock (_issueParametersLockObject)
			{
				anyDeviceErrors = DeviceErrorParameters?.Where((IToolParameter x) => !x.IsValid)?.ToList()?.Any();
			}
			if (anyDeviceErrors == true)
			{
				return true;
			}
			bool? anyInternalErrors;
			lock (_issueParametersLockObject)
			{
				anyInternalErrors = InternalErrorParameters?.Where((IToolValue x) => x.HasErrors)?.ToList()?.Any();
			}
			return anyInternalErrors == true;
		}
	}

	public bool HasAnyParameterWarnings
	{
		get
		{
			bool? anyDeviceWarnings;
			lock (_issueParametersLockObject)
			{
				anyDeviceWarnings = DeviceWarningParameters?.Where((IToolParameter x) => x.HasWarnings)?.ToList()?.Any();
			}
			if (anyDeviceWarnings == true)
			{
				return true;
			}
			bool? anyInternalWarnings;
			lock (_issueParametersLockObject)
			{
				anyInternalWarnings = InternalWarningParameters?.Where((IToolValue x) => x.HasWarnings)?.ToList()?.Any();
			}
			return anyInternalWarnings == true;
		}
	}

	// Sums the device entries still invalid and the internal entries still in error; the HasValue
	// and positive check keep a null list out of the uint cast. For example, 3 invalid device
	// parameters and 2 erroring tool values give 5.
	public uint ErrorCount
	{
		get
		{
			uint errorCount = 0u;
			lock (_issueParametersLockObject)
			{
				int? deviceErrorCount = DeviceErrorParameters?.Where((IToolParameter x) => !x.IsValid)?.ToList()?.Count;
				if (deviceErrorCount.HasValue && deviceErrorCount > 0)
				{
					errorCount += (uint)deviceErrorCount;
				}
			}
			lock (_issueParametersLockObject)
			{
				int? internalErrorCount = InternalErrorParameters?.Where((IToolValue x) => x.HasErrors)?.ToList()?.Count;
				if (internalErrorCount.HasValue && internalErrorCount > 0)
				{
					errorCount += (uint)internalErrorCount;
				}
			}
			return errorCount;
		}
	}

	// Same rule as ErrorCount, using each entry's current HasWarnings flag.
	public uint WarningCount
	{
		get
		{
			uint warningCount = 0u;
			lock (_issueParametersLockObject)
			{
				int? deviceWarningCount = DeviceWarningParameters?.Where((IToolParameter x) => x.HasWarnings)?.ToList()?.Count;
				if (deviceWarningCount.HasValue && deviceWarningCount > 0)
				{
					warningCount += (uint)deviceWarningCount;
				}
			}
			lock (_issueParametersLockObject)
			{
				int? internalWarningCount = InternalWarningParameters?.Where((IToolValue x) => x.HasWarnings)?.ToList()?.Count;
				if (internalWarningCount.HasValue && internalWarningCount > 0)
				{
					warningCount += (uint)internalWarningCount;
				}
			}
			return warningCount;
		}
	}

	public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

	public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

	public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

	// Deregisters all five handlers from the previous messenger before registering them on the new
	// one, so they stay attached only to the current messenger; setting null, as Dispose does,
	// unsubscribes them all.
	public IMessenger Messenger
	{
		get
		{
			return _messenger;
		}
		set
		{
			_messenger?.Deregister<DataMessageArgs<IToolValue>>(MessageTypeDefines.ToolValueWarningsChanged, ToolValueWarningsChangedMethod);
			_messenger?.Deregister<DataMessageArgs<IToolValue>>(MessageTypeDefines.ToolValueErrorsChanged, ToolValueErrorsChangedMethod);
			_messenger?.Deregister<DataMessageArgs<IToolParameter>>(MessageTypeDefines.ToolParameterWarningsChanged, ToolParameterWarningsChangedMethod);
			_messenger?.Deregister<DataMessageArgs<IToolParameter>>(MessageTypeDefines.ToolParameterErrorsChanged, ToolParameterErrorsChangedMethod);
			_messenger?.Deregister<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
			_messenger = value;
			_messenger?.Register<DataMessageArgs<IToolValue>>(MessageTypeDefines.ToolValueWarningsChanged, ToolValueWarningsChangedMethod);
			_messenger?.Register<DataMessageArgs<IToolValue>>(MessageTypeDefines.ToolValueErrorsChanged, ToolValueErrorsChangedMethod);
			_messenger?.Register<DataMessageArgs<IToolParameter>>(MessageTypeDefines.ToolParameterWarningsChanged, ToolParameterWarningsChangedMethod);
			_messenger?.Register<DataMessageArgs<IToolParameter>>(MessageTypeDefines.ToolParameterErrorsChanged, ToolParameterErrorsChangedMethod);
			_messenger?.Register<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
		}
	}

	// These filters are lazy; ReadListsNew materialises them with ToList inside its lock, so each
	// list is a snapshot taken at rebuild time.
	private IEnumerable<IToolParameter> GetDeviceParametersWithErrors()
	{
		return _logic?.GetDataList(true)?.Where((IToolParameter x) => !x.IsValid);
	}

	private IEnumerable<IToolValue> GetInternalParametersWithErrors()
	{
		return _logic?.GetToolValueList()?.Where((IToolValue x) => x.HasErrors);
	}

	private IEnumerable<IToolParameter> GetDeviceParametersWithWarnings()
	{
		return _logic?.GetDataList(true)?.Where((IToolParameter x) => x.HasWarnings);
	}

	private IEnumerable<IToolValue> GetInternalParametersWithWarnings()
	{
		return _logic?.GetToolValueList()?.Where((IToolValue x) => x.HasWarnings);
	}

	private void DataModelLoadedMethod(MessageArgs messageArgs)
	{
		ReadListsNew();
	}

	// Replaces all four lists with fresh snapshots under the issue lock, then sends both
	// notifications after releasing it. Their item arguments are null, unlike the handlers, which
	// pass the single changed item.
	public void ReadListsNew()
	{
		lock (_issueParametersLockObject)
		{
			InternalErrorParameters = GetInternalParametersWithErrors()?.ToList();
			InternalWarningParameters = GetInternalParametersWithWarnings()?.ToList();
			DeviceErrorParameters = GetDeviceParametersWithErrors()?.ToList();
			DeviceWarningParameters = GetDeviceParametersWithWarnings()?.ToList();
		}
		SendDataErrorStateChanged(null, null);
		SendDataWarningStateChanged(null, null);
	}

	// Null until the first ReadListsNew and again after Dispose; the change handlers ignore
	// messages while their list is null.
	private List<IToolParameter> DeviceWarningParameters { get; set; }

	private List<IToolParameter> DeviceErrorParameters { get; set; }

	private List<IToolValue> InternalWarningParameters { get; set; }

	private List<IToolValue> InternalErrorParameters { get; set; }

	// Returns at most the newest HistoryMaxCount tokens as a copy: with 150 stored, GetRange(50,
	// 100) yields entries 50 to 149; with 30 stored, GetRange(0, 30) yields all of them.
	public IReadOnlyList<DisableStateToken> DisableStateHoldersChacheHistory
	{
		get
		{
			lock (_disableStateHoldersLockObject)
			{
				return new ReadOnlyCollection<DisableStateToken>(_disableStateHoldersChacheHistory.GetRange(Math.Max(0, _disableStateHoldersChacheHistory.Count - HistoryMaxCount), Math.Min(_disableStateHoldersChacheHistory.Count, HistoryMaxCount)));
			}
		}
	}

	// Brings one parameter's membership in line with its current HasWarnings flag: it is added if
	// it warns and isn't listed, and removed if it no longer warns and is listed. A notification
	// carrying just that parameter is sent only when membership actually changed, and only after
	// the lock is released.
	private void ToolParameterWarningsChangedMethod(DataMessageArgs<IToolParameter> messageArgs)
	{
		bool listChanged = false;
		lock (_issueParametersLockObject)
		{
			if (messageArgs?.Data != null && DeviceWarningParameters != null)
			{
				if (messageArgs.Data.HasWarnings)
				{
					// The Contains check keeps the list free of duplicates, so a repeated message
					// adds nothing and sends nothing.
					if (DeviceWarningParameters?.Contains(messageArgs.Data) != true)
					{
						DeviceWarningParameters.Add(messageArgs.Data);
						listChanged = true;
					}
				}
				else if (DeviceWarningParameters?.Contains(messageArgs.Data) ?? false)
				{
					DeviceWarningParameters.Remove(messageArgs.Data);
					listChanged = true;
				}
			}
		}
		if (listChanged)
		{
			SendDataWarningStateChanged(new IToolParameter[1] { messageArgs.Data }, null);
		}
	}

	// Same add-or-remove rule as the parameter warning handler, applied to tool values; the
	// changed value goes in the second tuple slot of the notification.
	private void ToolValueWarningsChangedMethod(DataMessageArgs<IToolValue> messageArgs)
	{
		bool listChanged = false;
		lock (_issueParametersLockObject)
		{
			if (messageArgs?.Data != null && InternalWarningParameters != null)
			{
				if (messageArgs.Data.HasWarnings)
				{
					if (InternalWarningParameters?.Contains(messageArgs.Data) != true)
					{
						InternalWarningParameters.Add(messageArgs.Data);
						listChanged = true;
					}
				}
				else if (InternalWarningParameters?.Contains(messageArgs.Data) ?? false)
				{
					InternalWarningParameters.Remove(messageArgs.Data);
					listChanged = true;
				}
			}
		}
		if (listChanged)
		{
			SendDataWarningStateChanged(null, new IToolValue[1] { messageArgs.Data });
		}
	}

	// Uses IsValid rather than an error flag: a parameter that isn't valid counts as an error,
	// matching the rebuild filter.
	private void ToolParameterErrorsChangedMethod(DataMessageArgs<IToolParameter> messageArgs)
	{
		bool listChanged = false;
		lock (_issueParametersLockObject)
		{
			if (messageArgs?.Data != null && DeviceErrorParameters != null)
			{
				if (!messageArgs.Data.IsValid)
				{
					if (DeviceErrorParameters?.Contains(messageArgs.Data) != true)
					{
						DeviceErrorParameters.Add(messageArgs.Data);
						listChanged = true;
					}
				}
				else if (DeviceErrorParameters?.Contains(messageArgs.Data) ?? false)
				{
					DeviceErrorParameters.Remove(messageArgs.Data);
					listChanged = true;
				}
			}
		}
		if (listChanged)
		{
			SendDataErrorStateChanged(new IToolParameter[1] { messageArgs.Data }, null);
		}
	}

	// Same add-or-remove rule for tool values, keyed on HasErrors.
	private void ToolValueErrorsChangedMethod(DataMessageArgs<IToolValue> messageArgs)
	{
		bool listChanged = false;
		lock (_issueParametersLockObject)
		{
			if (messageArgs?.Data != null && InternalErrorParameters != null)
			{
				if (messageArgs.Data.HasErrors)
				{
					if (InternalErrorParameters?.Contains(messageArgs.Data) != true)
					{
						InternalErrorParameters.Add(messageArgs.Data);
						listChanged = true;
					}
				}
				else if (InternalErrorParameters?.Contains(messageArgs.Data) ?? false)
				{
					InternalErrorParameters.Remove(messageArgs.Data);
					listChanged = true;
				}
			}
		}
		if (listChanged)
		{
			SendDataErrorStateChanged(null, new IToolValue[1] { messageArgs.Data });
		}
	}

	// Builds the first snapshots; until this runs or a data-model-loaded message arrives, the
	// lists are null and the counts read zero.
	public void Initialise()
	{
		ReadListsNew();
	}

	// Setting Messenger to null unsubscribes the handlers before the lists are dropped. Afterwards
	// the counts read zero and the address queries pass null lists to IssueCounts.
	public void Dispose()
	{
		Messenger = null;
		DeviceErrorParameters = null;
		DeviceWarningParameters = null;
		InternalErrorParameters = null;
		InternalWarningParameters = null;
	}

	// Only sets the flag; notifications raised meanwhile are held back by the Send methods.
	public void SuspendEventing()
	{
		_eventingDisabled = true;
	}

	// Clears the flag before flushing, because SendBufferedChanges does nothing while it is set;
	// if a disable token is still held, nothing is sent.
	public void ResumeEventing()
	{
		_eventingDisabled = false;
		SendBufferedChanges();
	}

	// Discards the held-back items and rebuilds all lists instead, so one notification per
	// category reflects the current state. The silence check runs before the send lock is taken.
	private void SendBufferedChanges()
	{
		if (!DataIssueManagerIsSilent && !_eventingDisabled)
		{
			lock (_sendRequestIssueParametersLockObject)
			{
				_sendErrorRequestedDeviceErrorParameters.Clear();
				_sendErrorRequestedInternalErrorParameters.Clear();
				_sendWarningRequestedDeviceWarningParameters.Clear();
				_sendWarningRequestedInternalWarningParameters.Clear();
			}
			ReadListsNew();
		}
	}

	// Returns, for each category, the addresses of listed items that fall in the requested sets.
	// The inputs are materialised first, so each Contains call inside the filters scans an array
	// instead of re-enumerating the caller's sequence. A null input matches nothing and gives
	// empty lists; a category whose list is null yields null.
	public IIssueCounts GetParameterAddressArraysIssues(IEnumerable<ParameterAddress> deviceParameterAddresses, IEnumerable<InternalParameterAddress> internalParameterAddresses)
	{
		deviceParameterAddresses = deviceParameterAddresses?.ToArray();
		internalParameterAddresses = internalParameterAddresses?.ToArray();
		IEnumerable<ParameterAddress> deviceErrorPAddrIssuesCount;
		IEnumerable<InternalParameterAddress> internalErrorPAddrIssuesCount;
		IEnumerable<ParameterAddress> deviceWarningPAddrIssuesCount;
		IEnumerable<InternalParameterAddress> internalWarningPAddrIssuesCount;
		lock (_issueParametersLockObject)
		{
			// Results are materialised with ToList inside the lock, so the returned counts don't
			// see later list changes.
			deviceErrorPAddrIssuesCount = DeviceErrorParameters?.Where((IToolParameter x) => deviceParameterAddresses?.Contains(x?.ParameterIdentifier?.ParameterAddress) ?? false).Select((IToolParameter x) => x.ParameterIdentifier.ParameterAddress).ToList();
			internalErrorPAddrIssuesCount = InternalErrorParameters?.Where((IToolValue x) => internalParameterAddresses?.Contains(x?.InternalParameterAddress) ?? false).Select((IToolValue x) => x.InternalParameterAddress).ToList();
			deviceWarningPAddrIssuesCount = DeviceWarningParameters?.Where((IToolParameter x) => deviceParameterAddresses?.Contains(x?.ParameterIdentifier?.ParameterAddress) ?? false).Select((IToolParameter x) => x.ParameterIdentifier.ParameterAddress).ToList();
			internalWarningPAddrIssuesCount = InternalWarningParameters?.Where((IToolValue x) => internalParameterAddresses?.Contains(x?.InternalParameterAddress) ?? false).Select((IToolValue x) => x.InternalParameterAddress).ToList();
		}
		return new IssueCounts(deviceErrorPAddrIssuesCount, internalErrorPAddrIssuesCount, deviceWarningPAddrIssuesCount, internalWarningPAddrIssuesCount);
	}

	// Matches by the string form of each address, so one set of strings is compared against device
	// and internal addresses alike; a string equal to both forms counts in both kinds.
	public IIssueCounts GetParameterAddressArraysIssues(IEnumerable<string> parameterAddressStrings)
	{
		parameterAddressStrings = parameterAddressStrings?.ToArray();
		IEnumerable<ParameterAddress> deviceErrorPAddrIssuesCount;
		IEnumerable<InternalParameterAddress> internalErrorPAddrIssuesCount;
		IEnumerable<ParameterAddress> deviceWarningPAddrIssuesCount;
		IEnumerable<InternalParameterAddress> internalWarningPAddrIssuesCount;
		lock (_issueParametersLockObject)
		{
			deviceErrorPAddrIssuesCount = DeviceErrorParameters?.Where((IToolParameter x) => parameterAddressStrings?.Contains(x?.ParameterIdentifier?.ParameterAddress.ToString()) ?? false).Select((IToolParameter x) => x.ParameterIdentifier.ParameterAddress).ToList();
			internalErrorPAddrIssuesCount = InternalErrorParameters?.Where((IToolValue x) => parameterAddressStrings?.Contains(x?.InternalParameterAddress.ToString()) ?? false).Select((IToolValue x) => x.InternalParameterAddress).ToList();
			deviceWarningPAddrIssuesCount = DeviceWarningParameters?.Where((IToolParameter x) => parameterAddressStrings?.Contains(x?.ParameterIdentifier?.ParameterAddress.ToString()) ?? false).Select((IToolParameter x) => x.ParameterIdentifier.ParameterAddress).ToList();
			internalWarningPAddrIssuesCount = InternalWarningParameters?.Where((IToolValue x) => parameterAddressStrings?.Contains(x?.InternalParameterAddress.ToString()) ?? false).Select((IToolValue x) => x.InternalParameterAddress).ToList();
		}
		return new IssueCounts(deviceErrorPAddrIssuesCount, internalErrorPAddrIssuesCount, deviceWarningPAddrIssuesCount, internalWarningPAddrIssuesCount);
	}

	// Adds the token to the active list and to the history. Once the history exceeds twice
	// HistoryMaxCount it drops its oldest HistoryMaxCount entries, going from 201 back to 101.
	// TriggerAddedToList receives true when every active token is this one, as when it is the
	// first. The log line is sent while the token lock is held.
	public void DisableIssueReporting(DisableStateToken disableStateHolder)
	{
		lock (_disableStateHoldersLockObject)
		{
			_disableStateHolders.Add(disableStateHolder);
			_disableStateHoldersChacheHistory.Add(disableStateHolder);
			if (_disableStateHoldersChacheHistory.Count > HistoryMaxCount * 2)
			{
				_disableStateHoldersChacheHistory.RemoveRange(0, HistoryMaxCount);
			}
			disableStateHolder.TriggerAddedToList(_disableStateHolders.All((DisableStateToken x) => x == disableStateHolder));
			string logMessage = "Formulas Disabled by " + disableStateHolder?.ToString() + "; DisableStateHolder Count = " + _disableStateHolders.Count;
			Messenger?.Send<TextMessageArgs>(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(logMessage, LoggingLevel.gcLoggingLevel2, logMessage));
		}
	}

	// Removes one occurrence of the token and tells it whether the list is now empty; a token that
	// isn't held still gets the callback. The flush runs only when no token remains, and only
	// after the token lock is released; otherwise the method logs an abort and returns.
	public void EnableIssueReporting(DisableStateToken disableStateHolder)
	{
		lock (_disableStateHoldersLockObject)
		{
			_disableStateHolders.Remove(disableStateHolder);
			disableStateHolder.TriggerRemovedFromList(_disableStateHolders.Count == 0);
			string logMessage = "DataIssueManager Enabled by " + disableStateHolder + "; DisableStateHolder Count = " + _disableStateHolders.Count;
			Messenger?.Send<TextMessageArgs>(MessageTypeDefines.LoggingMethodType, new TextMessageArgs(logMessage, LoggingLevel.gcLoggingLevel2, logMessage));
			if (_disableStateHolders.Any())
			{
				Messenger?.Send<TextMessageArgs>(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Formula Enabled, aborted", LoggingLevel.gcLoggingLevel2, "Formula Enabled, aborted"));
				return;
			}
		}
		SendBufferedChanges();
	}

	// Decides under the send lock whether to hold the notification back: while eventing is
	// suspended or reporting is silent, the items are appended to the held-back lists and nothing
	// is sent. Otherwise the lock is released and the device and internal items go out as the two
	// parts of one tuple message; either part may be null.
	private void SendDataErrorStateChanged(IEnumerable<IToolParameter> deviceErrorParameters, IEnumerable<IToolValue> internalErrorParameters)
	{
		lock (_sendRequestIssueParametersLockObject)
		{
			if (_eventingDisabled || DataIssueManagerIsSilent)
			{
				if (deviceErrorParameters != null)
				{
					_sendErrorRequestedDeviceErrorParameters.AddRange(deviceErrorParameters);
				}
				if (internalErrorParameters != null)
				{
					_sendErrorRequestedInternalErrorParameters.AddRange(internalErrorParameters);
				}
				_sendErrorRequested = true;
				return;
			}
		}
		Messenger?.Send(MessageTypeDefines.DataErrorStateChanged, new DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>(new Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>(deviceErrorParameters, internalErrorParameters), LoggingLevel.gcLoggingLevel2, "DataErrorStateChanged Changed"));
	}

	// Warning counterpart of SendDataErrorStateChanged, with the same hold-back rule and its own
	// held-back lists.
	private void SendDataWarningStateChanged(IEnumerable<IToolParameter> deviceWarningParameters, IEnumerable<IToolValue> internalWarningParameters)
	{
		lock (_sendRequestIssueParametersLockObject)
		{
			if (_eventingDisabled || DataIssueManagerIsSilent)
			{
				if (deviceWarningParameters != null)
				{
					_sendWarningRequestedDeviceWarningParameters.AddRange(deviceWarningParameters);
				}
				if (internalWarningParameters != null)
				{
					_sendWarningRequestedInternalWarningParameters.AddRange(internalWarningParameters);
				}
				_sendWarningRequested = true;
				return;
			}
		}
		Messenger?.Send(MessageTypeDefines.DataWarningStateChanged, new DataMessageArgs<Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>(new Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>(deviceWarningParameters, internalWarningParameters), LoggingLevel.gcLoggingLevel2, "DataWarningStateChanged Changed"));
	}
}
