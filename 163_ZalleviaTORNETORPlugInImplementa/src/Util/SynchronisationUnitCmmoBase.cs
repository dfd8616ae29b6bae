/*
 * Builds a SynchronisationUnit from one of two value panel kinds: both constructors pass the
 * panel's label translation key, the full name of its linked variable and its unit type to the
 * base constructor, taking LimitedValueVarLink from a CmmoBaseValuePanel and ValueVarLink from a
 * ReadOnlyValuePanel.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// SynchronisationUnitCmmoBase class.
    /// </summary>
    public class SynchronisationUnitCmmoBase : SynchronisationUnit
    {
        public SynchronisationUnitCmmoBase(CmmoBaseValuePanel valuePanel) : 
            base(valuePanel.LabelTranslationKey, valuePanel.LimitedValueVarLink.FullName, valuePanel.UnitType)
        {
        }

        public SynchronisationUnitCmmoBase(ReadOnlyValuePanel valuePanel) : 
            base(valuePanel.LabelTranslationKey, valuePanel.ValueVarLink.FullName, valuePanel.UnitType)
    {
    }

    }
}
