/*
 * Decides whether one position-table row's cell is enabled by reading that row's display-enable
 * flag and course-program command from the parameter set. An end-of-program command always
 * disables the cell; any other command leaves the decision to the display-enable flag.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable
{
    public class ComboBoxEnableFilterDestination : IComboBoxEnableFilter
    {
        
        public bool IsEnabled(IEditorServiceProvider serviceProvider, int row)
        {
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            // The row is used directly as a PositionList index; the grid models in this folder
            // pass the grid row minus one.
            var displayEnable = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].DisplayEnable.Value;
            var courseProgram = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].CourseProgramCommand.Value;

            // The end-of-program check overrides the flag, so a displayed row still reads as
            // disabled.
            if (courseProgram == CMMXBaseVarsT.CourseProgramCommandEnum.EndOfProgram)
            {
                return false;
            }
            else
            {
                return displayEnable;
                
            }
        }
    }

}
