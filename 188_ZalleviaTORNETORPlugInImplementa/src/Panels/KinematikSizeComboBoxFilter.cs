/*
 * Two combo box filters hide the invalid entry of two kinematic size enumerations, so each combo
 * box lists only real sizes. Each filter casts the entry value to its own enum and rejects just
 * the invalid member.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Parameter;
using vars = Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    internal class KinematicSizeExchComboBoxFilter : ComboBoxFilter
    {
        /**
        * This methode filters the entries of the KinematicSize
        */
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {

            // The cast assumes the filter is attached only to combo boxes bound to this enum.
            vars.KinematicSizeExchEnum KSE = (vars.KinematicSizeExchEnum)enumEntry.Value;

            if (KSE == vars.KinematicSizeExchEnum.invalid)
            {
                return false;
            }

            return true;
        }
    }

    internal class KinematicSizeExctComboBoxFilter : ComboBoxFilter
    {
        /**
       * This methode filters the entries of the KinematicSize
       */
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {

            vars.KinematicSizeExctEnum KSE = (vars.KinematicSizeExctEnum)enumEntry.Value;

            // Every other member, including any added later, stays visible.
            if (KSE == vars.KinematicSizeExctEnum.invalid)
            {
                return false;
            }
            
            return true;
            
        }
    }
}
