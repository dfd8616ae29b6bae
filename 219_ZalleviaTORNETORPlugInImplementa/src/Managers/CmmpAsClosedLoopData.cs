using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>The default closed loop values of the CMMP-AS (as the defaults manager rounds and limits them).</summary>
    public class CmmpAsClosedLoopData : ClosedLoopData
    {
        public CmmpAsClosedLoopData(double currentControlGain, double currentControlTime, double positionControlGain,
                                    double positionControlCorrectionVelocity, double positionControlDeadRange,
                                    double speedControlGain, double speedControlTime, double speedControlFilter)
        {
            CurrentControlGain = currentControlGain;
            CurrentControlTime = currentControlTime;
            PositionControlGain = positionControlGain;
            PositionControlCorrectionVelocity = positionControlCorrectionVelocity;
            PositionControlDeadRange = positionControlDeadRange;
            SpeedControlGain = speedControlGain;
            SpeedControlTime = speedControlTime;
            SpeedControlFilter = speedControlFilter;
            Valid = true;
        }
    }
}
