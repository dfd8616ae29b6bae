/*
 * Hides every controller-interface choice in a combo box except Codesys, by casting each entry's
 * value to the enum and checking it.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    using Zallevia.Common.Parameter;
    using EditorSDK.Forms;
    using Database;

    internal class ControlInterfaceComboBoxFilter : ComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMXRC2VarsT.ControllerInterfaceEnum controlInterface = (CMXRC2VarsT.ControllerInterfaceEnum)enumEntry.Value;
            switch (controlInterface)
            {
                case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:
                    {
                        return true;
                    }
            }
            // Any other value, including one with no named member, falls through to here and is
            // hidden.
            return false;
        }
    }
}
