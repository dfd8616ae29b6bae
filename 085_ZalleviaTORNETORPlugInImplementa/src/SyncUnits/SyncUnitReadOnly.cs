/*
 * A synchronisation unit whose allowed actions are limited to ViewAlways. Its constructors pass
 * their arguments straight to SynchronisationUnit, accepting explicit variables, a single variable
 * with a unit type, or a value panel, combo panel or check box.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitReadOnly : SynchronisationUnit
    {
        public SyncUnitReadOnly(string translationKey,
            params SynchronizedVariable[] synchronizedVariables)
            : base(translationKey, synchronizedVariables)
        {
        }

        public SyncUnitReadOnly(string translationKey, string variable, string unitType)
            : base(translationKey, variable, unitType)
        {
        }

        public SyncUnitReadOnly(ValuePanel valuePanel)
            : base(valuePanel)
        {
        }

        public SyncUnitReadOnly(ComboPanel comboPanel)
            : base(comboPanel)
        {
        }

        public SyncUnitReadOnly(CheckBox checkBox)
            : base(checkBox)
        {
        }

        /// <summary>
        /// No download or monitor action is included, only ViewAlways.
        /// </summary>
        public override SyncAction SyncActionsAllowed => SyncAction.ViewAlways;
    }
}
