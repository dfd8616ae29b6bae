/*
 * Runs a stored positioning record. The record number is given to the constructor. Run checks that
 * it is positive, selects record-selection mode, writes the number into the output bytes and
 * commits. StartMotion then raises the start flag, and the motion enters a RunningState in
 * Positioning mode. Device errors become a translated StartMotionException.
 */
using System;
using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.TORNETOR.PlugInBase.Drives.Connector;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions
{
    public class PositioningAction : MotionAction
    {
        /// <summary>
        /// The record number is fixed for the lifetime of the action, so the same instance can run
        /// that same record again.
        /// </summary>
        private readonly int m_recordNumber;

        public PositioningAction(int recordNumber)
        {
            m_recordNumber = recordNumber;
        }

        public override void Run(Motion motion)
        {
            try
            {
                // The check runs before base.Run, so it happens before any motion is stored or any
                // cyclic calls are suspended.
                CodeByDesign.Assert(m_recordNumber > 0, "Invalid record number.");

                base.Run(motion);
                
                Motion.SuspendCyclicAsyncCalls();

                PrepareStart(IOBytesParameterManager.ModeOfOperation.RecordSelection);

                // The record number is committed by itself, before StartMotion raises the start
                // flag in a separate commit.
                IOBytes.SetRecordNumber(m_recordNumber);
                CommitSettings();

                StartMotion();

                Motion.ChangeState(new RunningState(Motion, CMAXVarsT.MotionModeEnum.Positioning));
            }
            catch (DeviceErrorException ex)
            {
                logger.Error("Failed to start positioning in demo mode.", ex);
                throw new StartMotionException(Motion.Translations.MotionExceptionStartPositioningFailed.TranslatedMsg + Environment.NewLine + ex.Message, ex);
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
