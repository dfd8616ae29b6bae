/*
 * Enables a row's cell only when its course-program command is one of the four next-step commands
 * (falling or rising, each with or without immediate), and then only if the row's display-enable
 * flag is set. Each other command value yields false, whatever the flag says.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.EditorSDK;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable
{
    public class ComboBoxEnableFilterNext : IComboBoxEnableFilter
    {
        
        public bool IsEnabled(IEditorServiceProvider serviceProvider, int row)
        {
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");

            var displayEnable = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].DisplayEnable.Value;
            var courseProgram = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].CourseProgramCommand.Value;

            // The four cases fall through to one return, so adding a command here enables it under
            // the same display-enable rule.
            switch (courseProgram)
            {
                    case CMMXBaseVarsT.CourseProgramCommandEnum.FallingNext:
                    case CMMXBaseVarsT.CourseProgramCommandEnum.FallingNextImmediate:
                    case CMMXBaseVarsT.CourseProgramCommandEnum.RisingNext:
                    case CMMXBaseVarsT.CourseProgramCommandEnum.RisingNextImmediate:
                        return displayEnable;


            }

            // Reached for every command not listed above, including values added to the enum
            // later.
            return false;
        }

    }
}
