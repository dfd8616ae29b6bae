/*
 * Maps the shared TraceConfiguration base class onto CmmtAs parameter addresses. It gives five
 * addresses for trace channel fields, one for trigger threshold selection and four for data
 * trigger ids. Each override is a fixed lookup into ParameterAddresses. The attribute lists the
 * same ten addresses in dotted form.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Composition;

namespace Zallevia.Tool.CmmtAs.Logic.TraceConfiguration
{
    /// <summary>
    /// The list runs in numeric order except for the last entry, P0.60012.0.0, which backs
    /// TriggerThresholdSelectionParameterAddress. Every override below has its address here, so
    /// keep the list and the overrides in step.
    /// </summary>
    [EssentialForLogicModuleAddressStrings(new string[] {
       "P0.5500.0.0",
       "P0.5501.0.0",
       "P0.5502.0.0",
       "P0.5503.0.0",
       "P0.5504.0.0",
       "P0.6000.0.0",
       "P0.6001.0.0",
       "P0.6002.0.0",
       "P0.6003.0.0",
       "P0.60012.0.0"})]
    public class CmmtAsTraceConfiguration : Drives.LogicBase.TraceConfiguration.TraceConfiguration
    {
        // Like the four address-field properties after it, this returns the address of the first
        // array element only: 5500 here, then 5501 to 5504.
        protected override ParameterAddress TraceChannelActiveFirstArrayElementParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_5500_0_0;
            }
        }

        protected override ParameterAddress TraceChannelAddressField0FirstArrayElementParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_5501_0_0;
            }
        }

        protected override ParameterAddress TraceChannelAddressField1FirstArrayElementParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_5502_0_0;
            }
        }

        protected override ParameterAddress TraceChannelAddressField2FirstArrayElementParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_5503_0_0;
            }
        }

        protected override ParameterAddress TraceChannelAddressField3FirstArrayElementParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_5504_0_0;
            }
        }

        protected override ParameterAddress TriggerThresholdSelectionParameterAddress
        {
            get
            {
                // The index is 60012, outside the 6000 to 6003 range used by the data trigger ids.
                return ParameterAddresses.P0_60012_0_0;
            }
        }

        // Data trigger ids 0 to 3 map one-to-one to P0.6000.0.0 through P0.6003.0.0.
        protected override ParameterAddress DataTriggerId0ParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_6000_0_0;
            }
        }
        protected override ParameterAddress DataTriggerId1ParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_6001_0_0;
            }
        }
        protected override ParameterAddress DataTriggerId2ParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_6002_0_0;
            }
        }
        protected override ParameterAddress DataTriggerId3ParameterAddress
        {
            get
            {
                return ParameterAddresses.P0_6003_0_0;
            }
        }
    }
}
