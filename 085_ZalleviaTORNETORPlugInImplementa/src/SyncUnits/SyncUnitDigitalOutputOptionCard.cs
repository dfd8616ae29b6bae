/*
 * Builds a sync unit for a digital output option card that offers two card variables for download,
 * the output function and the other axis setting. Each variable carries its own label, a
 * translation ID taken from the service provider, and neither has a unit type. The second
 * constructor accepts an axis index and then forwards to the first.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitDigitalOutputOptionCard : AxisSynchronisationUnit
    {
        public SyncUnitDigitalOutputOptionCard(IEditorServiceProvider serviceProvider, string translationKey, 
            CMMXBaseVarsT.ITypeDigitalOutOptionCardT digitalOutOptionCard)
            : base(translationKey)
        {

            // The translations are fetched once for each variable through the accessor. Each
            // SynchronizedVariable pairs a translation ID with the full variable name, a null unit
            // type and Download.
            AddSynchronizedVariables(
                new SynchronizedVariable(TranslationsAccessor.GetTranslations(serviceProvider).DigitalOutFunction.ID,
                                         digitalOutOptionCard.Function.FullName, null,
                                         SyncAction.Download),
                
                new SynchronizedVariable(TranslationsAccessor.GetTranslations(serviceProvider).DigitalOutOtherDriveUnit0.ID,
                                         digitalOutOptionCard.OtherAxis.FullName, null,
                                         SyncAction.Download)
            );
            // Turns on ShowDetails for this unit; how it is shown is up to the base class.
            ShowDetails = true;
        }

        /// <summary>The constructor the option card page calls (the unit has one axis, AxisIndex 0,
        /// so the index is not used).</summary>
        public SyncUnitDigitalOutputOptionCard(IEditorServiceProvider serviceProvider, int axisIndex, string translationKey,
            CMMXBaseVarsT.ITypeDigitalOutOptionCardT digitalOutOptionCard)
            : this(serviceProvider, translationKey, digitalOutOptionCard)
        {
        }
    }
}
