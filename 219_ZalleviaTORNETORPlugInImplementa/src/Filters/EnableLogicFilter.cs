/*
 * This filter decides which enable logic options the combo box shows, based on the selected
 * control interface. OnlyDIN5 is always available. Every other option appears only when the
 * control interface is one of the buses that option names. InitPsp registers the control interface
 * as the single dependency.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class EnableLogicFilter : CmmpAsComboBoxFilter
    {
        #region Overridden Methods

        protected override void InitPsp()
        {
            base.InitPsp();

            AddVariableDependency(Params.CmmpAs.ApplicationData.Operation.ControlInterface.FullName);
        }

        /// <summary>
        /// Determines the visibility for an element of the enumeration
        /// </summary>
        /// <param name="enumEntry">The value to filter</param>
        /// <returns>True if the value is visible, false if not</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // A null entry is rejected before its Value is read.
            if (enumEntry == null)
            {
                throw new ArgumentNullException("enumEntry");
            }

            // The interface is read once and compared against every case below.
            CMMPASVarsT.ApplicationDataControlInterfaceEnum controlInterface = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;

            // filter the elements of the enumeration
            switch ((CMMPASVarsT.ControllerEnableLogicEnum)enumEntry.Value)
            {
                case CMMPASVarsT.ControllerEnableLogicEnum.OnlyDIN5:
                    return true;

                case CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndTORNETOR:
                    // Example: with control interface RS485, DIN5AndTORNETOR is shown; with
                    // Profibus, it is hidden.
                    return controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.RS485;

                case CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndProfibusOrPROFINET:
                    return controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus ||
                        controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet;

                case CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndDeviceNetOrEtherNetIp:
                    return controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet ||
                        controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP;

                case CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndCANBus:
                    // The CAN bus option covers three interfaces: CanOpen, DriveBus and EtherCAT.
                    return controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen ||
                        controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus ||
                        controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT;

                case CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndSERCOS:
                    return controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos;

                default:
                    // Enable logic values not handled above are hidden.
                    return false;
            }
        }
        #endregion Overridden Methods
    }
}
