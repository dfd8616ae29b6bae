using System;
using Zallevia.User.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.EditorSDK;
using Zallevia.PlugInInterfaces;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.Common.Translation;
using System.Windows.Forms;
using TranslatableItem = System.String;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    /// <summary>
    /// Keeps the PNU403 flag word of each position table row for one axis. Row moves copy whole
    /// rows, and callers renumber them as they go.
    /// </summary>
    public class PositionTableParameterManager : ParameterManager
    {
        public PositionTableParameterManager(IEditorServiceProvider  serviceProvider, int axisIndex)
            : base(serviceProvider, axisIndex)
        {
        }

        /// <summary>
        /// Sets a position table entry to have default values, if the entry has not been initialized yet.
        /// </summary>
        /// <param name="positionTableItem">The position table entry to set.</param>
        /// <param name="defaultName">The default type: position, force, acceleration or deceleration.</param>
        public void SetDefaultsForRowIfRequired(CMAXVarsT.ITypePositionTableItemT positionTableItem, String defaultName)
        {
            // Stays Visible if the name matches no BitPosition member. The overload then turns
            // Visible and Active on and every optional bit off.
            PositionTableConstants.BitPosition positionType = PositionTableConstants.BitPosition.Visible;
            CMAXVarsT.ControlTypeEnum ctrlType = positionTableItem.ControlType.Value;
            // Control type Force gives "ForceVelocity" or "ForceTolerance". Any other control type
            // gives the "Position..." name.
            if (defaultName == "Velocity" ||
                defaultName == "Tolerance")
            {
                switch (ctrlType)
                {
                    case CMAXVarsT.ControlTypeEnum.Force:
                        defaultName = "Force" + defaultName;
                        break;
                    default:
                        defaultName = "Position" + defaultName;
                        break;
                }
            }

            try
            {
                // Enum.Parse is case-sensitive here, so the name must match a member exactly. A
                // name that matches nothing throws ArgumentException, which is caught so the
                // Visible fallback stays.
                positionType = (PositionTableConstants.BitPosition)Enum.Parse(typeof(PositionTableConstants.BitPosition), defaultName);
            }
            catch (ArgumentException)
            {
            }
            SetDefaultsForRowIfRequired(positionTableItem, positionType);
        }

        /// <summary>
        /// Sets a position table entry to have default values, if the entry has not been initialized yet.
        /// </summary>
        /// <param name="positionTableItem">The position table entry to set.</param>
        /// <param name="bitPosition">The default type: position, force, acceleration or deceleration.</param>
        public void SetDefaultsForRowIfRequired(CMAXVarsT.ITypePositionTableItemT positionTableItem, PositionTableConstants.BitPosition bitPosition)
        {
            if (positionTableItem == null)
            {
                throw new ArgumentNullException("positionTableItem");
            }

            //if entry not set as initialised => initialize with default values.
            if (!GetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.Visible))
            {
                // All bit writes are grouped inside one suspend and resume, so listeners see the
                // row change once rather than once per bit.
                positionTableItem.GetVar().SuspendValueChangedEvents();

                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.Visible, true);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.Active, true);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.PositionVelocity, bitPosition == PositionTableConstants.BitPosition.PositionVelocity);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.ForceVelocity, bitPosition == PositionTableConstants.BitPosition.ForceVelocity);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.Acceleration, bitPosition == PositionTableConstants.BitPosition.Acceleration);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.Deceleration, bitPosition == PositionTableConstants.BitPosition.Deceleration);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.AuxiliaryMass, bitPosition == PositionTableConstants.BitPosition.AuxiliaryMass);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.PositionTolerance, bitPosition == PositionTableConstants.BitPosition.PositionTolerance);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.ForceTolerance, bitPosition == PositionTableConstants.BitPosition.ForceTolerance);
                SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.ForceRamp, bitPosition == PositionTableConstants.BitPosition.ForceRamp); 
                positionTableItem.GetVar().ResumeValueChangedEvents();
            }
            else
            {
                SetPNU403Bit(positionTableItem, bitPosition, true);
            }
        }

        /// <summary>
        /// Sets a position table entry to it's default values.
        /// </summary>
        /// <param name="index">The index of the position table entry.</param>
        /// <param name="bitPosition">The bitPosition to reset.</param>
        public void SetPositionTableItemToDefault(int index, PositionTableConstants.BitPosition bitPosition)
        {
            CMAXVarsT.ITypePositionTableItemT item = Params.CMAX.Axis[AxisIndex].PositionTable[index];

            item.GetVar().SuspendValueChangedEvents();
            SetPNU403Bit(item, bitPosition, false);
            item.GetVar().ResumeValueChangedEvents(true);
        }

        public void SetPositionTableItemToDefault(int index)
        {
            SetPositionTableItemToDefault(Params.CMAX.Axis[AxisIndex].PositionTable[index]);
        }
        
        /// <summary>
        /// Sets the PNU403 default settings for this position table entry.
        /// </summary>
        /// <param name="positionTableItem">The entry to set to default.</param>
        private void SetPositionTableItemToDefault(CMAXVarsT.ITypePositionTableItemT positionTableItem)
        {
            positionTableItem.GetVar().SuspendValueChangedEvents();
            SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.PositionVelocity, false);
            SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.ForceVelocity, false);
            SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.Acceleration, false);
            SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.Deceleration, false);
            SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.AuxiliaryMass, false);
            SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.PositionTolerance, false);
            SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.ForceTolerance, false);
            SetPNU403Bit(positionTableItem, PositionTableConstants.BitPosition.ForceRamp, false);
            positionTableItem.GetVar().ResumeValueChangedEvents(true);
        }

        public void ClearPositionTableItem(int index)
        {
            ClearPositionTableItem(Params.CMAX.Axis[AxisIndex].PositionTable[index]);
        }

        /// <summary>
        /// Clears a position table entry.
        /// </summary>
        /// <param name="positionTableItem">The position table entry to set.</param>
        public void ClearPositionTableItem(CMAXVarsT.ITypePositionTableItemT positionTableItem)
        {
            positionTableItem.Active.Value = false;
            positionTableItem.ControlType.Value = CMAXVarsT.ControlTypeEnum.Position;
            positionTableItem.DriveProfile.Value = CMAXVarsT.DriveProfileEnum.Standard;
            positionTableItem.Reference.Value = CMAXVarsT.ReferenceEnum.Absolute;
            positionTableItem.QualityClass.Value = CMAXVarsT.QualityClassEnum.ExactStop;
            positionTableItem.VelocityMonitoring.Value = true;
            positionTableItem.PositionMonitoring.Value = true;
            positionTableItem.ConditionLocked.Value = false;
            positionTableItem.StepCondition.Value = CMAXVarsT.StepConditionEnum.No;
            positionTableItem.SetPoint.Position.Value = 0;
            positionTableItem.SetPoint.Force.Value = 0;
            positionTableItem.Preselection.Time.Value = 0;
            positionTableItem.Preselection.Position.Value = 0;
            positionTableItem.Preselection.Force.Value = 0;
            positionTableItem.PNU403.Value = 0;
            positionTableItem.Comment.Value = string.Empty;
        }

        /// <summary>
        /// Moves each row after index up by one and clears the last row, so the table keeps its
        /// length. Row numbers are 1-based, so slot i gets Number i + 1.
        /// </summary>
        public void DeletePositionTableItem(int index)
        {
            CMAXVarsT.ITypePositionTableT list = Params.CMAX.Axis[AxisIndex].PositionTable;

            // Reduce the number of item in the list.
            list.GetVar().SuspendValueChangedEvents();
            // Runs upward so each row is read before it is overwritten.
            for (int i = index; i < list.GetCount() - 1; i++)
            {
                // Copies the whole row from the next slot, then renumbers it and marks it changed
                // and moved.
                list[i].GetVar().GetValueFrom(list[i + 1].GetVar());
                list[i].Number.Value = i + 1;
                list[i].Changed.Value = true;
                list[i].Moved.Value = true;
                list[i].GetVar().Validate();               
            }
           
            ClearPositionTableItem(list.GetCount() - 1);

            list.GetVar().ResumeValueChangedEvents();

            ResetMovedFlag(list);
        }

        /// <summary>
        /// Moves rows down by one from index and clears the slot at index. The old last row is
        /// lost, so the user is asked first if that row is initialised. Returns false if the user
        /// declines.
        /// </summary>
        public bool InsertPositionTableItem(int index)
        {
            CMAXVarsT.ITypePositionTableT list = Params.CMAX.Axis[AxisIndex].PositionTable;

            // Starts as Yes so the insert goes ahead without a prompt when the last row is blank.
            DialogResult result = DialogResult.Yes;
            // If the last table item is initialized, delete this entry.
            if (IsPositionTableItemInitialized(list.GetCount() - 1))
            {
                // The message box is shown through the editor's command service, and the user's
                // answer comes back in args.Result.
                MessageBoxCommandEventArgs args = new MessageBoxCommandEventArgs(
                    Translations.MessageBoxDeleteLastEntryMessage.ID,
                    Translations.MessageBoxDeleteLastEntryTitle.ID,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                ServiceProvider.SendCommand("ShowMessageBoxCommand", args);

                result = args.Result;
            }
            // Only proceed if we want to.
            if (result == DialogResult.Yes)
            {
                list.GetVar().SuspendValueChangedEvents();

                // Increase the number of item in the list.
                for (int i = list.GetCount() - 2; i >= index; i--)
                {
                    list[i + 1].GetVar().GetValueFrom(list[i].GetVar());
                    // Slot i + 1 gets the 1-based Number i + 2.
                    list[i + 1].Number.Value = i + 2;
                    list[i + 1].Changed.Value = true;
                    list[i + 1].Moved.Value = true;
                    list[i + 1].GetVar().Validate();
                }

                // The cleared row is flagged as changed, like the moved rows, so it is treated as
                // edited as well.
                ClearPositionTableItem(index);
                list[index].Changed.Value = true;

                list.GetVar().ResumeValueChangedEvents();

                // Clears the moved flags that the shift loop set. The loop covers every row,
                // the last one included.
                ResetMovedFlag(list);

                return true;
            }
            return false;
        }

        public bool IsPositionTableItemInitialized(int index)
        {
            // Reads DisplayEnable, not the Visible bit of PNU403.
            return Params.CMAX.Axis[AxisIndex].PositionTable[index].DisplayEnable.Value;
        }

        private void ResetMovedFlag(CMAXVarsT.ITypePositionTableT list)
        {
            for (int i = 0; i < list.GetCount(); i++)
            {
                // Set the moved flag to false.
                list[i].Moved.Value = false;
            }
        }

        /// <summary>
        /// Sets a PNU 403 bit of a position table entry.
        /// </summary>
        /// <param name="positionTableEntry">The positionTabelEntry (as a part of the optimize).</param>
        /// <param name="bitPosition">The bitPosition to set.</param>
        /// <param name="bitStatus">The bitStatus o set.</param>
        public void SetPNU403Bit(CMAXVarsT.RuntimeT.OptimizeDataT.PositionDataT.IPositionTableEntryT positionTableEntry, PositionTableConstants.BitPosition bitPosition, bool bitStatus)
        {
            long pnu403 = positionTableEntry.PNU403.Value;

            pnu403 = SetPNU403Bit(bitPosition, bitStatus, pnu403);

            positionTableEntry.PNU403.Value = pnu403;
        }

        /// <summary>
        /// Sets a PNU 403 bit of a position table entry.       
        /// </summary>
        /// <param name="positionTableItem">The positionTable item which pnu403 should be set.</param>
        /// <param name="bitPosition">The bitPosition to set.</param>
        /// <param name="bitStatus">The bitStatus o set.</param>
        public void SetPNU403Bit(CMAXVarsT.ITypePositionTableItemT positionTableItem, PositionTableConstants.BitPosition bitPosition, bool bitStatus)
        {
            long pnu403 = positionTableItem.PNU403.Value;

            pnu403 = SetPNU403Bit(bitPosition, bitStatus, pnu403);

            positionTableItem.PNU403.Value = pnu403;
        }

        /// <summary>
        /// Sets the bit for the given bit position to the given status
        /// </summary>
        /// <param name="bitPosition">The bit positionit</param>
        /// <param name="bitStatus">The status the bit shoudl eb set to</param>
        /// <param name="pnu403">the pnu front which the bit should be set
        /// </param>
        /// <returns>The changed pnu.</returns>
        private static long SetPNU403Bit(PositionTableConstants.BitPosition bitPosition, bool bitStatus, long pnu403)
        {
            // The shift is done in int and then widened to long. For bit 31 the int result is
            // negative, so it sign-extends to 0xFFFFFFFF80000000.
            long localMask = 1 << ((int)bitPosition);
            if (bitStatus)
            {
                pnu403 |= localMask;
            }
            else
            {
                pnu403 &= ~localMask;
            }

            // pnu403 is an U32
            pnu403 &= 0xFFFFFFFF;

            return pnu403;
        }

        /// <summary>
        /// Gets a PNU 403 bit of a position table entry.
        /// </summary>
        /// <param name="positionTableItem">The position table entry.</param>
        /// <param name="bitPosition">The bitPosition to get.</param>
        /// <returns>Current status of the bitPosition.</returns>
        public bool GetPNU403Bit(CMAXVarsT.ITypePositionTableItemT positionTableItem, PositionTableConstants.BitPosition bitPosition)
        {
            long pnu403 = positionTableItem.PNU403.Value;

            // The mask is built the same way as in the setter. For bit 31 the sign-extended mask
            // still tests only that bit of a 32-bit value.
            long localMask = 1 << ((int)bitPosition);
            bool result = ((pnu403 & localMask) != 0);

            return result;
        }
    }
}
