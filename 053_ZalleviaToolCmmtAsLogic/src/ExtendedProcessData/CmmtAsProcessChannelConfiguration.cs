/*
 * Supplies the CMMT-AS device's parameter addresses for process-channel mapping by overriding
 * protected address properties declared on ProcessChannelConfiguration. Each getter returns one
 * fixed static address, so the values do not vary per instance. Sent and received addresses mirror
 * each other: the sent set uses the 42422xx numbers and the received set uses the matching 42421xx
 * numbers.
 */
namespace Zallevia.Tool.CmmtAs.Logic.ExtendedProcessData
{
    using Zallevia.Tool.Drives.LogicBase.ExtendedProcessData;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    using ParameterAddresses = Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;

    /// <summary>
    /// Only the protected address properties are overridden. Any behaviour that consumes these
    /// addresses comes from the base class, which reaches these getters through virtual dispatch.
    /// </summary>
    public class CmmtAsProcessChannelConfiguration : ProcessChannelConfiguration
    {
        /// <summary>
        /// The four sent-data identifier addresses run 4242205 to 4242208, in the order axis, data,
        /// instance and array ID. Keep that order aligned with the received set below.
        /// </summary>
        protected override ParameterAddress ProcessChannelSentDataAxisIdFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_4242205_0_0; }
        }

        protected override ParameterAddress ProcessChannelSentDataDataIdFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_4242206_0_0; }
        }

        protected override ParameterAddress ProcessChannelSentDataInstanceIdFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_4242207_0_0; }
        }

        protected override ParameterAddress ProcessChannelSentDataArrayIdFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_4242208_0_0; }
        }

        /// <summary>
        /// Each received-data address equals its sent-data counterpart with 22 replaced by 21. For
        /// example, the sent axis ID 4242205 pairs with the received axis ID 4242105.
        /// </summary>
        protected override ParameterAddress ProcessChannelReceivedDataAxisIdFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_4242105_0_0; }
        }

        protected override ParameterAddress ProcessChannelReceivedDataDataIdFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_4242106_0_0; }
        }

        protected override ParameterAddress ProcessChannelReceivedDataInstanceIdFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_4242107_0_0; }
        }

        protected override ParameterAddress ProcessChannelReceivedDataArrayIdFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_4242108_0_0; }
        }

        /// <summary>
        /// The mapped-object counts follow the same split: 4242201 for sent data and 4242101 for
        /// received data. Both sit just below their respective identifier ranges.
        /// </summary>
        protected override ParameterAddress SentDataNumberOfMappedObjectsToolParameterAddress
        {
            get { return ParameterAddresses.P1_4242201_0_0; }
        }

        protected override ParameterAddress ReceivedDataNumberOfMappedObjectsToolParameterAddress
        {
            get { return ParameterAddresses.P1_4242101_0_0; }
        }
    }
}
