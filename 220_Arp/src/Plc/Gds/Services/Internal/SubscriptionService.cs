/*
 * ISubscriptionService is a port-based subscription API without a domain flag. Ids come from the
 * two create calls, and ports are added or removed by name. Subscribe returns RecordInfo entries,
 * each a task name with its PortInfo list of names and data types. Reads deliver Record entries
 * that carry a task name, a time and an object array of values.
 */
using Arp.Plc.Gds.Services;
using System;

using Arp.Base.Rsc.Commons.Services;
using Arp.Plc.Commons;

namespace Arp.Plc.Gds.Services.Internal
{
  [RscService("Arp")]
  public interface ISubscriptionService
  {
    [RscMethod(1)]
    uint CreateSubscription(SubscriptionKind kind);

    [RscMethod(2)]
    uint CreateRecordingSubscription(ushort recordCount);

    [RscMethod(3)]
    DataAccessError AddPort(uint subscriptionId, [MaxStringSize(512)] string portName);

    [RscMethod(4)]
    DataAccessError[] AddPorts(uint subscriptionId, [MaxStringSize(512)] string[] portNames);

    /// <summary>
    /// RemovePort and DeleteSubscription report a bool, whereas AddPort and AddPorts report
    /// DataAccessError.
    /// </summary>
    [RscMethod(5)]
    bool RemovePort(uint subscriptionId, [MaxStringSize(512)] string portName);

    [RscMethod(6)]
    RecordInfo[] Subscribe(uint subscriptionId, ulong sampleRate);

    /// <summary>
    /// Returns a ushort, not the RecordInfo array that Subscribe returns.
    /// </summary>
    [RscMethod(7)]
    ushort Resubscribe(uint subscriptionId, ulong sampleRate);

    [RscMethod(8)]
    void Unsubscribe(uint subscriptionId);

    /// <summary>
    /// Records come back through an out array; the recording variant adds a ushort count.
    /// </summary>
    [RscMethod(9)]
    void ReadSubscription(uint subscriptionId, out Record[] records);

    [RscMethod(10)]
    void ReadRecordingSubscription(uint subscriptionId, ushort count, out Record[] records);

    [RscMethod(11)]
    bool DeleteSubscription(uint subscriptionId);
    
    [RscMethod(12)]
    RecordInfo[] GetSubscriptionPorts(uint subscriptionId);
  }

  public struct PortInfo
  {
    [MaxStringSize(512)]
    public string Name;
    public DataType Type;
  }

  public struct RecordInfo
  {
    [MaxStringSize(512)]
    public string TaskName;
    public PortInfo[] PortInfos;
  }

  public struct Record
  {
    [MaxStringSize(512)]
    public string TaskName;
    public DateTime Time;
    [MaxStringSize(512)]
    public object[] Values;
  }
}
