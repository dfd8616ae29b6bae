/*
 * Filters the slave axis control interface list against the control interface currently chosen on
 * axis 0, showing every entry while the device is online.
 */
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    /// <summary>
    /// <para>This class implements the filter 'CMMXBase Slave Control Interface'.</para>
    /// </summary>
    public class SlaveControlInterfaceFilter : CmmxBaseComboBoxFilter
    {

        /// <summary><inheritdoc /></summary>
        protected override void InitPsp()
        {
            base.InitPsp();
            // Axis 0's control interface and the online status are the only two variables
            // EnumEntryVisible reads, and both are registered here.
            AddVariableDependency(Params.Cmmx.Axis[0].ApplicationData.Operation.ControlInterface.FullName);
            AddVariableDependency(Params.Drives.Device.Status.Online.FullName);
        }

        /// <summary><inheritdoc /></summary>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException("enumEntry");
            }
            CMMXBaseVarsT.ApplicationDataControlInterfaceEnum proposedControlInterface = (CMMXBaseVarsT.ApplicationDataControlInterfaceEnum)enumEntry.Value;
            CMMXBaseVarsT.ApplicationDataControlInterfaceEnum masterControlInterface = Params.Cmmx.Axis[0].ApplicationData.Operation.ControlInterface.Value;

            // When offline, visibility depends only on the proposed entry and axis 0's value, so
            // changing the axis 0 choice can change which slave entries appear.
            return Params.Drives.Device.Status.Online.Value || CmmxBaseLogic.IsValidSlaveControlInterface(proposedControlInterface, masterControlInterface);
        }
    }
}
