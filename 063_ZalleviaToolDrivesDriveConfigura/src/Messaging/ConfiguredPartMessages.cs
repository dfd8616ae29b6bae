/*
 * Defines a generic message that pairs a typed payload with an untyped subject object, and one
 * subclass per configured-part event, so the hub can route each event by its message type. Both
 * axis messages, the servo drive message and the motor-selected message always pass a null
 * subject. The motor-configured, mounting kit and both gear messages forward whatever subject the
 * caller gives.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;

namespace Zallevia.Tool.Drives.DriveConfiguration.Messaging
{
    /// <summary>
    /// Payload and subject are set once in the constructor and have private setters, so a message
    /// cannot be changed after it is built.
    /// </summary>
    public class HubMessage<T>
    {
        public HubMessage(T payLoad, object subject)
        {
            PayLoad = payLoad;
            Subject = subject;
        }

        public T PayLoad { get; private set; }
        public object Subject { get; private set; }
    }

    public class ServoDriveConfiguredMessage : HubMessage<ConfiguredServoDrive>
    {
        public ServoDriveConfiguredMessage(ConfiguredServoDrive payLoad) : base(payLoad, null)
        {
        }
    }

    public class MotorConfiguredMessage : HubMessage<ConfiguredMotor>
    {
        public MotorConfiguredMessage(ConfiguredMotor payLoad, object subject) : base(payLoad, subject)
        {
        }
    }

    public class AxisConfiguredMessage : HubMessage<ConfiguredAxis>
    {
        public AxisConfiguredMessage(ConfiguredAxis payLoad) : base(payLoad, null)
        {
        }
    }

    public class MountingKitConfiguredMessage : HubMessage<ConfiguredMountingKit>
    {
        public MountingKitConfiguredMessage(ConfiguredMountingKit payLoad, object subject) : base(payLoad, subject)
        {
        }
    }

    public class GearConfiguredMessage : HubMessage<ConfiguredGear>
    {
        public GearConfiguredMessage(ConfiguredGear payLoad, object subject) : base(payLoad, subject)
        {
        }
    }

    /// <summary>
    /// Carries the same payload type as GearConfiguredMessage. Because the hub matches on message
    /// type, a subscriber to one of them does not receive the other.
    /// </summary>
    public class GearSelectedMessage : HubMessage<ConfiguredGear>
    {
        public GearSelectedMessage(ConfiguredGear payLoad, object subject) : base(payLoad, subject)
        {
        }
    }

    public class AxisSelectedMessage : HubMessage<ConfiguredAxis>
    {
        public AxisSelectedMessage(ConfiguredAxis payLoad) : base(payLoad, null)
        {
        }
    }

    public class MotorSelectedMessage : HubMessage<ConfiguredMotor>
    {
        public MotorSelectedMessage(ConfiguredMotor payLoad) : base(payLoad, null)
        {
        }
    }
}
