/*
 * This filter shows only the trace duration entries that
 * CmmpAsLogic.IsValidTraceConfigurationTimeBase accepts for the controller's current nominal cycle
 * time.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class TraceConfigurationTimeBaseFilter : CmmpAsComboBoxFilter
    {
        #region Overridden Methodes

        protected override void InitPsp()
        {
            base.InitPsp();
            // The cycle time variable itself is registered, rather than its FullName.
            AddVariableDependency(Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal);
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // The cycle time is read fresh for each entry.
            CMMPASVarsT.ControllerCycleTimeCurrentEnum cycleTime = 
                Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal.Value;

            CMMPASVarsT.TraceDurationEnum currentDuration = 
                (CMMPASVarsT.TraceDurationEnum)enumEntry.Value;

            return CmmpAsLogic.IsValidTraceConfigurationTimeBase(currentDuration, cycleTime);
        }

        #endregion Overridden Methodes
    }
}
