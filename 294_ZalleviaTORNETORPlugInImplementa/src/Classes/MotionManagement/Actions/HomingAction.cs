/*
 * Starts homing in record-selection mode, with cyclic asynchronous calls suspended for the whole
 * start and resumed in finally on every path. The home flag, plus halt when the axis options allow
 * it, is set and committed. If that commit hits a device error while this tool still holds device
 * control, the home flag is cleared and outputs are written and read back before the error is
 * rethrown. The outer handler wraps device errors in StartMotionException with a translated
 * message and only logs lost control. The motion enters the homing running state only after a
 * successful commit.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class HomingAction : MotionAction
    {
        public override void Run(Motion motion)
        {
            try
            {
                base.Run(motion);

                Motion.SuspendCyclicAsyncCalls();

                PrepareStart(IOBytesParameterManager.ModeOfOperation.RecordSelection);

                try
                {
                    IOBytes.SetHome();
                    // Halt is set only when the axis option StatusHalt equals Allowed.
                    if (Motion.Params.CMAX.Axis[AxisIndex].OptionsData.IOData.StatusHalt.Value == CMAXVarsT.StatusHaltEnum.Allowed) IOBytes.SetHalt();
                    CommitSettings();
                }
                catch (DeviceErrorException e)
                {
                    //do nothing for TORNETORControl status, decision responsibility of caller
                    if (((IDrivesVarsT)Motion.Params).Drives.Device.Status.TORNETORControl.Value)
                    {
                        logger.Debug("Reset Home Flag at failure");
                        IOBytes.ResetHome();
                        logger.Debug("Write output data");
                        Motion.ExecuteSyncMethodExtended("WriteOutputData");
                        logger.Debug("Read input data");
                        Motion.ExecuteSyncMethodExtended("DisplayInputData");
                        logger.Debug("Read enhanced axis information");
                        Motion.ExecuteSyncMethodExtended("ReadEnhancedAxisInformation");
                    }
                    // Rethrown so the outer catch turns it into a StartMotionException.
                    throw e;
                }

                // No StartMotion call follows; the committed home flag is what gets written for
                // homing.
                Motion.ChangeState(new RunningState(Motion, CMAXVarsT.MotionModeEnum.Homing));
            }
            catch (DeviceErrorException e)
            {
                logger.Error("Failed to start homing.", e);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartHomingFailed.TranslatedMsg + Environment.NewLine + e.Message, e);
            }
            catch (TORNETORControlLostException)
            {
                logger.Error("TORNETOR control lost.");
            }
            finally
            {
                Motion.ResumeCyclicAsyncCalls();
            }
        }
    }
}
