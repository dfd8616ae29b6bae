/*
 * Filters the rotating axis mode choices in a combo box. Every mode is offered for a virtual
 * master; otherwise only feed constant and slope are offered.
 */
using System;
using System.Windows.Forms;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class RotatingModeFilter : CmmpAsComboBoxFilter
    {
        protected override void InitPsp()
        {
            base.InitPsp();
            // Registers the master type as a variable this filter depends on, because the visible
            // entries change with it.
            AddVariableDependency(Params.CamMotionPlanData.MasterSettings.Type.FullName);
            AddVariableDependency(Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.FullName);
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            var isVirtual = Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Virtual;
            if (isVirtual) return true;
            
            var isValid = enumEntry.Value == (int)CMMPASVarsT.RotatingAxisModeEnum.FeedConstant || enumEntry.Value == (int)CMMPASVarsT.RotatingAxisModeEnum.Slope;
            return isValid;
        }
    }
    
}
