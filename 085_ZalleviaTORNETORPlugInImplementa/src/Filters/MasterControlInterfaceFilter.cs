/*
 * Decides which control interface entries the master axis choice list shows: every entry while the
 * device is online, otherwise only those that CmmxBaseLogic accepts for the current option slot 0
 * and slot 1 values.
 */
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    /// <summary>
    /// <para>This class implements the filter 'CMMXBase Master Control Interface'.</para>
    /// </summary>
    public class MasterControlInterfaceFilter : CmmxBaseComboBoxFilter
    {

        /// <summary><inheritdoc /></summary>
        protected override void InitPsp()
        {
            // Registers exactly the three variables that EnumEntryVisible reads.
            base.InitPsp();
            // lock choice depending on adaptation of the control interface
            AddVariableDependency(Params.Cmmx.Configuration.OptionSlot0.FullName);
            AddVariableDependency(Params.Cmmx.Configuration.OptionSlot1.FullName);
            AddVariableDependency(Params.Drives.Device.Status.Online.FullName);
        }

        /// <summary><inheritdoc /></summary>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException("enumEntry");
            }
            CMMXBaseVarsT.ApplicationDataControlInterfaceEnum proposedControlInterface = (CMMXBaseVarsT.ApplicationDataControlInterfaceEnum)enumEntry.Value;
            CMMXBaseVarsT.ConfigurationOptionSlotEnum optionSlot0 = Params.Cmmx.Configuration.OptionSlot0.Value;
            CMMXBaseVarsT.ConfigurationOptionSlotEnum optionSlot1 = Params.Cmmx.Configuration.OptionSlot1.Value;

            // The online status short-circuits the check, so filtering happens only when the
            // device is offline; in that case an entry is hidden whenever IsValidControlInterface
            // returns false for it.
            return Params.Drives.Device.Status.Online.Value || CmmxBaseLogic.IsValidControlInterface(proposedControlInterface, optionSlot0, optionSlot1);
        }
    }
}
