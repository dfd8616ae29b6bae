/*
 * Builds the I/O system configuration by filling a cycle-time placeholder in a template taken from
 * the plug-in database. The shorter time is chosen only for a CP252 controller whose axis groups
 * all have the PAS controller type. Reading is disabled and does nothing, while writing keeps the
 * base's automatic upload, so the base class patches and uploads the filled-in template.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.MotionProfileInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    class CycleTimerConfig : ConfigFile
    {
        public CycleTimerConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, "system\\config\\iosystem_system.cfg")
        {
            this.ReadFileAutomatically = false;
        }

        protected override void ReadConfigurationInternal()
        {
            // do nothing
        }

        protected override void WriteConfigurationInternal()
        {
            // Example: a CP252 whose main, wrist and auxiliary axes are all of type PAS gives
            // "0.004". Any other variant, or a single axis of another type, gives "0.008".
            string cycleTime =
                (
                this.Params.Runtime.DeviceData.ControllerVariant.Value == CMXRC2VarsT.ControllerVariantEnum.CP252 &&
                ContainsOnlyCmmp(Params.Cmxr.AxisLink.MainAxes) &&
                ContainsOnlyCmmp(Params.Cmxr.AxisLink.WristAxes) &&
                ContainsOnlyCmmp(Params.Cmxr.AxisLink.AuxiliaryAxes)
                ) ? "0.004" : "0.008";

            using (var database = CmxrDatabase.CreateInstance())
            {
                string rawConfig = database.GetFileContent("iosystem_system.cfg");
                // Every {CycleTime} occurrence is replaced before parsing, so the configuration
                // holds the literal value.
                string cycleTimePatched = rawConfig.Replace("{CycleTime}", cycleTime);

                this.Configuration.ReadConfiguration(new StringReader(cycleTimePatched));
            }
        }

        /// <summary>
        /// True if array contains CMMPs only.
        /// </summary>
        public static bool ContainsOnlyCmmp(IEnumerable axesArray)
        {
            // An empty collection yields true. Each element is cast to ITypeAxisParametersT, which
            // throws if an element is of another type.
            foreach (CMXRC2VarsT.ITypeAxisParametersT axisParam in axesArray)
            {
                if (axisParam.ControllerType.Value != CMXRC2VarsT.ControllerTypeEnum.PAS)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
