/*
 * Subscription API built on a uint id that comes from CreateSubscription or
 * CreateRecordingSubscription. Every one of its 21 methods takes a useBackgroundDomain flag. Apart
 * from the two create calls, each method takes the subscription id first and reports a
 * DataAccessError; AddVariables reports an array of them instead. Infos, values, records and
 * property values come back through out parameters, most of them marked Enumeration.
 */
using Arp.Plc.Gds.Services;

using Arp.Base.Rsc.Commons.Services;
using Arp.Plc.Commons;

namespace Arp.Plc.Gds.Services.Internal
{
  [RscService("Arp")]
  public interface ISubscriptionService2
  {
    [RscMethod(1)]
    uint CreateSubscription(SubscriptionKind kind, bool useBackgroundDomain);

    [RscMethod(2)]
    uint CreateRecordingSubscription(ushort recordCount, bool useBackgroundDomain);

    [RscMethod(3)]
    DataAccessError AddVariable(uint subscriptionId, [MaxStringSize(512)] string variableName, bool useBackgroundDomain);

    /// <summary>
    /// Returns an array of DataAccessError rather than a single code for the whole batch of
    /// variableNames.
    /// </summary>
    [RscMethod(4)]
    [return: Enumeration]
    DataAccessError[] AddVariables(uint subscriptionId, bool useBackgroundDomain, [Enumeration] [MaxStringSize(512)] string[] variableNames);

    [RscMethod(5)]
    DataAccessError RemoveVariable(uint subscriptionId, [MaxStringSize(512)] string variableName, bool useBackgroundDomain);

    [RscMethod(6)]
    DataAccessError Subscribe(uint subscriptionId, ulong sampleRate, bool useBackgroundDomain);

    [RscMethod(7)]
    DataAccessError Resubscribe(uint subscriptionId, ulong sampleRate, bool useBackgroundDomain);

    [RscMethod(8)]
    DataAccessError Unsubscribe(uint subscriptionId, bool useBackgroundDomain);

    [RscMethod(9)]
    DataAccessError DeleteSubscription(uint subscriptionId, bool useBackgroundDomain);

    [RscMethod(10)]
    DataAccessError GetVariableInfos(uint subscriptionId, bool useBackgroundDomain,
      [Enumeration] out VariableInfo[] variableInfo);

    [RscMethod(11)]
    DataAccessError GetTimeStampedVariableInfos(uint subscriptionId, bool useBackgroundDomain,
      [Enumeration] out VariableInfo[] variableInfo);

    /// <summary>
    /// Record infos come back as a jagged array: each outer entry holds its own VariableInfo array.
    /// </summary>
    [RscMethod(12)]
    DataAccessError GetRecordInfos(uint subscriptionId, bool useBackgroundDomain,
      [Enumeration] out VariableInfo[][] recordInfos);

    [RscMethod(13)]
    DataAccessError ReadValues(uint subscriptionId, bool useBackgroundDomain,
      [Enumeration] [MaxStringSize(512)] out object[] values);

    [RscMethod(14)]
    DataAccessError ReadTimeStampedValues(uint subscriptionId, bool useBackgroundDomain,
      [Enumeration] [MaxStringSize(512)] out object[] values);

    /// <summary>
    /// The ushort count here matches the ushort recordCount that CreateRecordingSubscription takes.
    /// </summary>
    [RscMethod(15)]
    DataAccessError ReadRecords(uint subscriptionId, ushort count, bool useBackgroundDomain,
      [Enumeration] [MaxStringSize(512)] out object[] records);

    [RscMethod(16)]
    DataAccessError ForceInvoke(uint subscriptionId, bool useBackgroundDomain);

    [RscMethod(17)]
    DataAccessError ForceInvokeReverse(uint subscriptionId, bool useBackgroundDomain);

    [RscMethod(18)]
    DataAccessError SetTimestamp(uint subscriptionId, bool setTimestamp, bool useBackgroundDomain);

    /// <summary>
    /// The condition is a TriggerRpnItem sequence, given together with a task context name and a
    /// ushort preCycleCount.
    /// </summary>
    [RscMethod(19)]
    DataAccessError SetTriggerCondition(uint subscriptionId, [MaxStringSize(512)] string taskContextName, ushort preCycleCount, bool useBackgroundDomain,
      [Enumeration] TriggerRpnItem[] triggerCondition);

    /// <summary>
    /// Property values travel as object, marked MaxStringSize(512) and keyed by
    /// SubscriptionPropertyName; GetProperty returns its value through an out parameter.
    /// </summary>
    [RscMethod(20)]
    DataAccessError SetProperty(uint subscriptionId, SubscriptionPropertyName propertyName,
      [MaxStringSize(512)] object propertyValue, bool useBackgroundDomain);

    [RscMethod(21)]
    DataAccessError GetProperty(uint subscriptionId, SubscriptionPropertyName propertyName, bool useBackgroundDomain,
      [MaxStringSize(512)] out object propertyValue);
  }
}
