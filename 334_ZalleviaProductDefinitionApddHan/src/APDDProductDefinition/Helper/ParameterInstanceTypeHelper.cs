using System;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{
    /// <summary>
    /// Provides helper methods for parameter instance types.
    /// </summary>
    public static class ParameterInstanceTypeHelper
    {
        /// <summary>
        /// Parameter instance type, with an option for unknown values.
        /// If an unknown value is used, GetEnum returns Type.Unknown.
        /// </summary>
        public enum Type : uint
        {
            /// <summary> No channel specified </summary>
            Single = 0,

            /// <summary> Relative to the channel </summary>
            Channel = 1,

            /// <summary> Relative to a electrical interface in the device </summary>
            Phy = 2,

            /// <summary> Relative to the module (only used inside a submodule) </summary>
            Module = 3,

            /// <summary> Relative to a virtual channel (i.e. clusters) </summary>
            VirtualChannel = 4,

            /// <summary> Only used within a submodule describes the submodule </summary>
            Submodule = 5,

            /// <summary> Only used within a submodule describes a component of the submodule </summary>
            ComponentOfSubmodule = 6,

            /// <summary> Only used within a submodule describes the device (component is by definition the desctiption of the submodule) and submodule </summary>
            DeviceAndSubmodules = 7,

            /// <summary> Only used within a submodule describes the channel of type ethernet gateway (component is by definition the desctiption of the submodule) and submodule </summary>
            EthernetGateway = 8,

            /// <summary>
            /// Only used within a submodule describes the PhysicalInterfaces and thereby defines, which instance is related to which physical interface or channel within the submodule.
            /// </summary>
            Dataset = 9,

            /// <summary> Describes additionally supported network protocols, separated by semicolons, in addition to CIP and CMMS</summary>
            SupportedNetworkProtocolsDefinitions = 10,

            /// <summary>Cyclic instance; the functional description counts its instances in pairs.</summary>
            Cyc = 11,

            /// <summary>NAppl instance; the functional description counts its instances in pairs.</summary>
            NAppl = 12,

            /// <summary>Describes the temperature sensor of a submodule.</summary>
            ApTemperatureSensor = 13,

            /// <summary>Describes the configurable motion direction parameter of a modular slide.</summary>
            MotionDirectionConfiguration = 14,

            /// <summary>Describes a configurable InputLogic parameter.</summary>
            InputLogicConfiguration = 15,

            /// <summary> Unknown value is used </summary>
            Unknown = uint.MaxValue,
        }

        /// <summary>
        /// Converts a raw instance-type code to Type without throwing. Any code with no named
        /// member maps to Unknown, so anything above 15 comes back as Unknown rather than as an
        /// unnamed cast value. Enum.IsDefined needs an argument of the
        /// enum's underlying type, so instanceType has to stay uint; passing an int would throw
        /// ArgumentException. An input of uint.MaxValue is defined, since Unknown sits at that
        /// value, and it returns Unknown through the cast. That means callers cannot tell a raw
        /// code of uint.MaxValue apart from an unrecognised one. Adding a member to Type makes its
        /// code resolve here without any other change.
        /// </summary>
        internal static Type GetEnum(uint instanceType)
        {
            // If there is no enum defined for the value    
            if (!Enum.IsDefined(typeof(Type), instanceType))
            {
                // Return Unknown
                return Type.Unknown;
            }

            // Return value as type
            return (Type)instanceType;
        }
    }
}
