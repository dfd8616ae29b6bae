using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits
{
    public class SynchronisationUnitGear : SynchronisationUnit
    {
        public SynchronisationUnitGear(string titleTranslationKey, CMMPASVarsT.ITypeGearT gearVar)
            : base(titleTranslationKey, (SynchronizedVariable[])null)
        {
            List<SynchronizedVariable> list = new List<SynchronizedVariable>()
			{
                new SynchronizedVariable(gearVar.Shaft.FullName, null, SyncAction.Set),
                new SynchronizedVariable(gearVar.Motor.FullName, null, SyncAction.Set)
			};

            AddSynchronizedVariables(list.ToArray());

            ShowDetails = true;
        }

        /// <summary>
        /// Get the appropriate value representation as it is used by device (e.g. binary instead of string, no display values), no unit included.
        /// It is used to display the value in communications and in summary tab.
        /// </summary>
        /// <param name="plugin">Drives plugin reference.</param>
        /// <returns>Value formatted for display purpose.</returns>
        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            SynchronizedVariable[] variables = this.GetSynchronizedVariables();
            return plugin.DrivesDataManager.GlobalVariablesClone[variables[0].VariableName].Value.StringValue + ":" + plugin.DrivesDataManager.GlobalVariablesClone[variables[1].VariableName].Value.StringValue;
        }
        
        /// <summary>
        /// Get the appropriate display value representation, depending on the given unit (e.g. No binary, string with display values).
        /// It is used to display the value in communications and in summary tab.
        /// </summary>
        /// <param name="plugin">Drives plugin reference.</param>
        /// <returns>Value formatted for display purpose.</returns>
        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            SynchronizedVariable[] variables = this.GetSynchronizedVariables();
            return ((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables[variables[0].VariableName].Value.StringValue + ":" + ((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables[variables[1].VariableName].Value.StringValue;
        }
    }
}
