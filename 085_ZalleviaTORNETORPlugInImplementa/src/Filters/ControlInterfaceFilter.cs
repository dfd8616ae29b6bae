/*
 * Decides which control interface entries a combo box shows, based on the online status and the
 * first option slot.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class ControlInterfaceFilter : CmmxBaseComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException(nameof(enumEntry));
            }

            var controlInterface = (CMMXBaseVarsT.ApplicationDataControlInterfaceEnum) enumEntry.Value;

            // Params must also implement IDrivesVarsT for this cast to succeed.
            var online = ((IDrivesVarsT) Params).Drives.Device.Status.Online.Value;

            // While online, every entry is shown; while offline, CmmxBaseLogic decides using the
            // current OptionSlot0 value.
            return online || CmmxBaseLogic.IsValidControlInterface(controlInterface, Params.Cmmx.Configuration.OptionSlot0.Value);
        }

        protected override void InitPsp()
        {
            base.InitPsp();

            // Registers both variables that EnumEntryVisible reads; any new input used there needs
            // its own dependency here.
            AddVariableDependency(((Variable) Params.Cmmx.Configuration.OptionSlot0).FullName);
            AddVariableDependency(((Variable) ((IDrivesVarsT) Params).Drives.Device.Status.Online).FullName);
        }
    }
}
