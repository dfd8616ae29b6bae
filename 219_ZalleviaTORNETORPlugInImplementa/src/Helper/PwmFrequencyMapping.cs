using System;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper
{
    /// <summary>
    /// Provides methods for mapping PWM frequencies to controller cycle times.
    /// </summary>
    public class PwmFrequencyMapping
    {
        /// <summary>
        /// Gets a list of available PWM frequencies for the given controller.
        /// </summary>
        public static List<int> GetAvailablePwmFrequencies(Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller controller)
        {
            // M3 controllers offer every cycle time, all others only Entry125; a null controller
            // is treated like a non-M3 one.
            var cycleTimes = controller != null && CmmpAsLogic.IsM3Controller(controller.Name)
                                 ? (CMMPASVarsT.ControllerCycleTimeCurrentEnum[]) Enum.GetValues(typeof(CMMPASVarsT.ControllerCycleTimeCurrentEnum))
                                 : new[]{CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125 };

            var result = new List<int>();
            foreach (var cycleTime in cycleTimes)
            {
                var frequency = GetFrequencyFromCycleTime(cycleTime);
                // Duplicates are skipped because several cycle times may map to the same
                // frequency.
                if (!result.Contains(frequency))
                {
                    result.Add(frequency);
                }

                // Frequency with half power stage frequency (halfes the given frequency)
                var f = frequency/2;
                if (!result.Contains(f))
                {
                    result.Add(f);
                }
            }

            return result;
        }

        /// <summary>
        /// Maps the PWM frequency value to the actual value and the switch for half power stage frequency.
        /// </summary>
        /// <param name="pwmFrequency">The PWM frequency value (4, 8 or 16kHz).</param>
        /// <param name="cycleTime">The value for the actual controller cycle time.</param>
        /// <param name="halfPowerStageFrequency">The value for the half power stage frequency switch which halfes the frequency.</param>
        public static void Map(int pwmFrequency, out CMMPASVarsT.ControllerCycleTimeCurrentEnum cycleTime, out bool halfPowerStageFrequency)
        {
            switch (pwmFrequency)
            {
                case 4:
                    cycleTime = CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125;
                    halfPowerStageFrequency = true;
                    break;
                case 8:
                    cycleTime = CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125;
                    halfPowerStageFrequency = false;
                    break;
                case 16:
                    cycleTime = CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry62;
                    halfPowerStageFrequency = false;
                    break;
                // Any frequency other than 4, 8 or 16 falls back to Entry125 at full power stage
                // frequency, i.e. 8.
                default:
                    cycleTime = CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125;
                    halfPowerStageFrequency = false;
                    break;
            }
        }

        /// <summary>
        /// Gets the frequency value corresponding to the given controller cycle time.
        /// </summary>
        /// <param name="cycleTime">The value for the controller cycle time.</param>
        public static int GetFrequencyFromCycleTime(CMMPASVarsT.ControllerCycleTimeCurrentEnum cycleTime)
        {
            switch (cycleTime)
            {
                case CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry62:
                    return 16;
                case CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125:
                    return 8;
                // Unknown cycle times map to 0, which then also produces a halved entry of 0 in
                // the available list.
                default:
                    return 0;
            }
        }
    }
}
