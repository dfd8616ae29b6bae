/*
 * Holds the option slot and load voltage that the controller page keeps in the configuration data
 * under the Name key; Clone returns a new instance with both values copied.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using static Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Panels
{
    public class CmmsStControllerData : IConfigurationData, ICloneable
    {
        /// <summary>
        /// Dictionary key used to find this entry in the configuration data.
        /// </summary>
        public const string Name = "CmmsStControllerData";
        public const string InitialController = "CMMS-ST-C8-7-G2";

        /// <summary>
        /// Option Slot 0
        /// </summary>
        public ConfigurationOptionSlotEnum OptionSlot { get; set; }

        /// <summary>
        /// Load Voltage
        /// </summary>
        public ConfigurationLoadVoltageEnum LoadVoltage { get; set; }

        /// <summary>
        /// Both properties are enums, so copying them gives a fully independent copy.
        /// </summary>
        public object Clone()
        {
            var clone = new CmmsStControllerData
                            {
                                OptionSlot = OptionSlot,
                                LoadVoltage = LoadVoltage
                            };
            return clone;
        }
    }
}
