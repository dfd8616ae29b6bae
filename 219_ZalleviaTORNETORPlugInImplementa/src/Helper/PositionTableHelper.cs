/*
 * Keeps the positioning-mode parts of the position table UI in step with the selected mode. One
 * method switches a mode variable between a 3-entry list and a 7-entry list by adding or removing
 * four analog positioning entries. The other two treat only Absolute, RelativeActual and
 * RelativeNominal as modes that take a position value. For those modes the position field is shown
 * normally and can be edited. For every other mode it is greyed, its text is hidden by matching
 * the fore color to the back color, and input is blocked.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper
{
    /// <summary>
    /// Provides helper methods for the position table.
    /// </summary>
    public sealed class PositionTableHelper
    {
        /// <summary>
        /// Adds or removes the analogue positioning modes of the given variable.
        /// </summary>
        /// <param name="serviceProvider">The editor provider containing services like translation, parameter...</param>
        /// <param name="analogActive">A flag indicating if analogue override switch is active.</param>
        /// <param name="var">The variable.</param>
        public static void UpdateAnalogEnums(IEditorServiceProvider serviceProvider, bool analogActive, Variable var)
        {
            // Value-changed events stay suspended for the whole entry edit and are resumed at the
            // end of the method on both branches.
            var.SuspendValueChangedEvent();
            if (analogActive)
            {
                // Entries are added only when exactly the three base entries are present, so
                // calling again with the analog flag still on adds no duplicates. Any other count
                // is left as is.
                if (var.EnumEntries.Count == 3)
                {
                    var.EnumEntries.Add(TranslationsAccessor.GetTranslations(serviceProvider).AnalogueAbsolute.ID, (int)CMMPASVarsT.PositioningModeEnum.AnalogAbsolute);
                    var.EnumEntries.Add(TranslationsAccessor.GetTranslations(serviceProvider).AnalogueRelativeNominal.ID, (int)CMMPASVarsT.PositioningModeEnum.AnalogRelativeNominal);
                    var.EnumEntries.Add(TranslationsAccessor.GetTranslations(serviceProvider).AnalogueRelativeActual.ID, (int)CMMPASVarsT.PositioningModeEnum.AnalogRelativeActual);
                    var.EnumEntries.Add(TranslationsAccessor.GetTranslations(serviceProvider).AnalogueAbsoluteContinuous.ID, (int)CMMPASVarsT.PositioningModeEnum.MotionTaskAnalogAbsolute);
                }
            }
            else
            {
                // Removal runs only from the full 7-entry list and removes by translation ID, so
                // it relies on the same four IDs that were used when adding.
                if (var.EnumEntries.Count == 7)
                {
                    var.EnumEntries.Remove(TranslationsAccessor.GetTranslations(serviceProvider).AnalogueAbsolute.ID);
                    var.EnumEntries.Remove(TranslationsAccessor.GetTranslations(serviceProvider).AnalogueRelativeNominal.ID);
                    var.EnumEntries.Remove(TranslationsAccessor.GetTranslations(serviceProvider).AnalogueRelativeActual.ID);
                    var.EnumEntries.Remove(TranslationsAccessor.GetTranslations(serviceProvider).AnalogueAbsoluteContinuous.ID);
                }
            }
            var.ResumeValueChangedEvent(false); // Update value with actual PositioningMode
        }
        
        /// <summary>
        /// Updates the PositionTable visually.
        /// </summary>
        /// <param name="serviceProvider">The serviceprovider.</param>
        /// <param name="positionTable">The PositionTable whose position cell will be updated.</param>
        /// <param name="row">The row within the Position Table.</param>
        public static void UpdatePositionCell(IEditorServiceProvider serviceProvider, Zallevia.TORNETOR.PlugInBase.Drives.Forms.PositionTable positionTable, int row)
        {
            // Table rows start at 1 while PositionList starts at 0, so row 1 maps to item 0 and
            // row must be at least 1. Column 2 is the cell that gets styled.
            switch (ParamsAccessor.GetParams(serviceProvider).CmmpAs.Controller.PositionTable.PositionList[row - 1].Mode.Value)
            {
                case CMMPASVarsT.PositioningModeEnum.Absolute:
                case CMMPASVarsT.PositioningModeEnum.RelativeActual:
                case CMMPASVarsT.PositioningModeEnum.RelativeNominal:
                    positionTable[row, 2].VisualModel.BackColor = System.Drawing.SystemColors.Window;
                    // Modes that take a position copy the text color of column 3, so the cell
                    // matches its neighbour.
                    positionTable[row, 2].VisualModel.ForeColor = positionTable[row, 3].VisualModel.ForeColor;
                    // The loop removes every Unselectable behavior, in case it was added more than
                    // once.
                    while (positionTable[row, 2].Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default))
                    {
                        positionTable[row, 2].Behaviors.Remove(SourceGrid2.BehaviorModels.Unselectable.Default);
                    }
                    break;
                default:
                    positionTable[row, 2].VisualModel.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
                    // Setting the fore color equal to the back color hides the value without
                    // clearing it.
                    positionTable[row, 2].VisualModel.ForeColor = positionTable[row, 2].VisualModel.BackColor;
                    // The loop adds Unselectable only while it is missing, so it ends after at
                    // most one add and never stacks copies.
                    while (!positionTable[row, 2].Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default))
                    {
                        positionTable[row, 2].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
                    }
                    break;
            }
        }
        /// <summary>
        /// Change position panel.
        /// </summary>
        /// <param name="serviceProvider">The serviceprovider.</param>
        /// <param name="position">The position panel.</param>
        /// <param name="foreColor">The original fore color.</param>
        public static void UpdatePositionPanel(IEditorServiceProvider serviceProvider, ValuePanel position, System.Drawing.Color foreColor)
        {
            // The mode comes from the runtime PositionDetailsEntry rather than from a table row.
            // foreColor is the color restored when the mode takes a position.
            switch (ParamsAccessor.GetParams(serviceProvider).Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode.Value)
            {
                case CMMPASVarsT.PositioningModeEnum.Absolute:
                case CMMPASVarsT.PositioningModeEnum.RelativeActual:
                case CMMPASVarsT.PositioningModeEnum.RelativeNominal:
                    position.ValueBackColor = System.Drawing.SystemColors.Window;
                    position.ValueForeColor = foreColor;
                    position.ForeColor = foreColor;
                    position.Editable = true;
                    break;
                default:
                    position.Editable = false;
                    position.ValueBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
                    position.ValueForeColor = position.ValueBackColor;
                    position.ForeColor = System.Drawing.Color.Gray;
                    break;
            }
        }
    }
}
