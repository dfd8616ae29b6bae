/*
 * Adapts the generic touch probe page view model to this drive by supplying the device parameter
 * addresses, enumeration entries and position wrappers that the TouchProbePageViewModel base
 * consumes through overrides. Every configuration and active-status address is built from one
 * fixed parameter address whose indexer is replaced by FilterComponentIndexer, so the same
 * properties address whichever component the indexer selects. Three position wrappers, tagged with
 * RepresentsParameter, hold encoder and set point position values, and
 * SetSelectedActivePositionParameterWrapper chooses among them by capture source. GetBitMask
 * checks the functions assigned to the two digital inputs to derive a component-specific mask
 * before deferring to the base.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Extensions;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    /// Holds no state besides the three wrapper backing fields; every address property is
    /// recomputed on each read from the current FilterComponentIndexer, so changing the indexer
    /// redirects all of them at once without any reset call.
    /// </summary>
    public class CmmtAsTouchProbePageViewModel : TouchProbePageViewModel
    {
        #region Config Address Overrides

        /// <summary>
        /// When FilterComponentIndexer is null the indexer falls back to the constant 0x270F rather
        /// than throwing; the same fallback is repeated in every indexed getter below, so any
        /// change to it has to be made in each one.
        /// </summary>
        protected override ParameterAddress ConfigTouchProbeModeParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113000_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ConfigTriggerEventParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113002_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ConfigTouchProbeSourceParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113001_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ConfigUpperModuloLimitParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113003_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ConfigLowerModuloLimitParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113004_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ConfigOffsetModulopositionParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113024_0_0, FilterComponentIndexer ?? 0x270F);
        }

        /// <summary>
        /// The upper limit uses the higher of the two parameter numbers here (113006 against 113005
        /// for the lower limit), so the getter order does not follow the numbering.
        /// </summary>
        protected override ParameterAddress ConfigUpperLimitTriggerEventParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113006_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ConfigLowerLimitTriggerEventParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113005_0_0, FilterComponentIndexer ?? 0x270F);
        }

        /// <summary>
        /// Unlike the indexed addresses, this one appends the indexer's text form to internal
        /// parameter I58 and has no 0x270F fallback; with indexer 1 the appendix is the string "1".
        /// </summary>
        protected override InternalParameterAddress ConfigTriggerSourceInternalParameterAddress
        {
            get => InternalParameterAddresses.I58.GetInternalParameterAddressWithAppendix(FilterComponentIndexer.ToString());
        }

        #endregion

        #region Active Address Overrides

        /// <summary>
        /// Active addresses use a separate parameter range from the config addresses above but are
        /// indexed the same way, so both sets always refer to the same component for a given
        /// FilterComponentIndexer.
        /// </summary>
        protected override ParameterAddress ActiveConfigTouchProbeModeParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113007_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTouchProbeSourceParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113008_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTriggerEventParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113009_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveUpperModuloLimitParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113010_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveLowerModuloLimitParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113011_0_0, FilterComponentIndexer ?? 0x270F);
        }

        /// <summary>
        /// Here the lower limit takes the smaller number (113012) and the upper limit the next
        /// (113013), the reverse of the config pair, so keep each getter matched to its own
        /// parameter when editing.
        /// </summary>
        protected override ParameterAddress ActiveLowerLimitTriggerEventParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113012_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveUpperLimitTriggerEventParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113013_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTouchProbePositionParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113014_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTimestampTouchProbePositionParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113015_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTriggerEventInitiatedParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113016_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTriggerEventIgnoredParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113017_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveCounterTriggerEventInitiatedParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113018_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveCounterTriggerEventIgnoredParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113019_0_0, FilterComponentIndexer ?? 0x270F);
        }

        /// <summary>
        /// The modulo position and its offset come after the counter parameters in the numbering,
        /// and 113024 appears in the config set rather than here.
        /// </summary>
        protected override ParameterAddress ActiveModulopositionParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113023_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveOffsetModulopositionParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113026_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTimestampTouchProbePositionPositiveEdgeParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113027_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTimestampTouchProbePositionNegativeEdgeParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113028_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTouchProbePositionPositiveEdgeParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113029_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveTouchProbePositionNegativeEdgeParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113030_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveCounterTouchProbePositionPositiveEdgeParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113031_0_0, FilterComponentIndexer ?? 0x270F);
        }

        protected override ParameterAddress ActiveCounterTouchProbePositionNegativeEdgeParameterAddress
        {
            get => AddressHelpers.GetAddressWithNewIndexer(ParameterAddresses.P1_113032_0_0, FilterComponentIndexer ?? 0x270F);
        }

        #endregion

        #region Special Parameter Addresses

        /// <summary>
        /// These special addresses carry fixed indexers and ignore FilterComponentIndexer, so they
        /// read the same parameter whichever component the page shows.
        /// </summary>
        protected override ParameterAddress X1AValueParameterAddress => ParameterAddresses.P0_10151_0_0;

        protected override ParameterAddress EncoderInterface1AbsolutPositionAddress => ParameterAddresses.P0_11601_0_0;

        /// <summary>
        /// Declared without override, unlike its neighbours; it is referenced by name from the
        /// RepresentsParameter attribute on EncoderInterface2AbsolutPositionWrapper, so renaming it
        /// must keep that nameof in step.
        /// </summary>
        protected ParameterAddress EncoderInterface2AbsolutPositionAddress => ParameterAddresses.P0_11601_1_0;

        protected override ParameterAddress SetPointPositionAddress => ParameterAddresses.P1_90_0_0;

        /// <summary>
        /// The two digital input addresses are read by GetBitMask to find which input is assigned
        /// to the component's capture function.
        /// </summary>
        protected override ParameterAddress DigitalInput1ParameterAddress => ParameterAddresses.P0_11301_0_0;

        protected override ParameterAddress DigitalInput2ParameterAddress => ParameterAddresses.P0_11302_0_0;

        #endregion
        
        #region Enum Entries
        
        /// <summary>
        /// Maps the base page's capture mode choices onto this device's PositionCaptureMode
        /// entries; the six entries cover single and cyclic capture by slope, by window and via CiA
        /// 402.
        /// </summary>
        protected override EnumEntry OnceEnumEntry => Enumerations.PositionCaptureMode.POSITION_CAPTURE_SINGLE_SLOPE;

        protected override EnumEntry OnceWithWindowEnumEntry => Enumerations.PositionCaptureMode.POSITION_CAPTURE_SINGLE_WINDOW;

        protected override EnumEntry OnceViaCiA402EnumEntry => Enumerations.PositionCaptureMode.POSITION_CAPTURE_CIA402_SINGLE;

        protected override EnumEntry CyclicEnumEntry => Enumerations.PositionCaptureMode.POSITION_CAPTURE_CYCLIC_SLOPE;

        protected override EnumEntry CyclicWithWindowEnumEntry => Enumerations.PositionCaptureMode.POSITION_CAPTURE_CYCLIC_WINDOW;

        protected override EnumEntry CyclicViaCiA402EnumEntry => Enumerations.PositionCaptureMode.POSITION_CAPTURE_CIA402_CONTINUOUS;

        /// <summary>
        /// Edge choices map onto PositionCaptureSlope entries, with both edges as its own entry
        /// rather than a combination of the other two.
        /// </summary>
        protected override EnumEntry RisingEdgeEnumEntry => Enumerations.PositionCaptureSlope.POSITION_CAPTURE_SLOPE_POSITIVE;

        protected override EnumEntry FallingEdgeEnumEntry => Enumerations.PositionCaptureSlope.POSITION_CAPTURE_SLOPE_NEGATIVE;

        protected override EnumEntry BothEdgesEnumEntry => Enumerations.PositionCaptureSlope.POSITION_CAPTURE_SLOPE_BOTH;

        /// <summary>
        /// Source entries are also the keys that SetSelectedActivePositionParameterWrapper compares
        /// against, so changing one here changes which wrapper that method selects.
        /// </summary>
        protected override EnumEntry EncoderPrimaryEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_ENCODER_PRIMARY;

        protected override EnumEntry EncoderSecondaryEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_ENCODER_SECONDARY;

        protected override EnumEntry PositionReferenceEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_POSITION_REFERENCE;

        /// <summary>
        /// The none source has no wrapper of its own; selecting it leaves the active position
        /// wrapper as it was.
        /// </summary>
        protected override EnumEntry EncoderNoneEnumEntry => Enumerations.PositionCaptureSource.POSITION_CAPTURE_ENCODER_NONE;

        #endregion

        #region Remove Properties For Cmmt As

        /// <summary>
        /// Backing field for the second encoder wrapper; it has no counterpart in the base, so only
        /// this class reads it.
        /// </summary>
        private ToolParameterWrapper _encoderInterface2AbsolutPositionWrapper;
        /// <summary>
        /// The attribute ties the wrapper to its address through the property name passed with
        /// nameof, and its arguments mark the parameter as mandatory and routed through the network
        /// access queue.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.NetworkAccessQueue, nameof(EncoderInterface2AbsolutPositionAddress), EssentialType.Mandatory)]
        public ToolParameterWrapper EncoderInterface2AbsolutPositionWrapper
        {
            get => _encoderInterface2AbsolutPositionWrapper;

            set
            {
                _encoderInterface2AbsolutPositionWrapper = value;
                // Raising the change by property name lets bound views and the selection logic see
                // a newly assigned wrapper.
                OnPropertyChanged(nameof(EncoderInterface2AbsolutPositionWrapper));
            }
        }

        private ToolParameterWrapper _encoderInterface1AbsolutPositionWrapper;
        /// <summary>
        /// Same pattern as the second encoder wrapper, but overriding the base property so the base
        /// reads this field.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.NetworkAccessQueue, nameof(EncoderInterface1AbsolutPositionAddress), EssentialType.Mandatory)]
        public override ToolParameterWrapper EncoderInterface1AbsolutPositionWrapper
        {
            get => _encoderInterface1AbsolutPositionWrapper;

            set
            {
                _encoderInterface1AbsolutPositionWrapper = value;
                OnPropertyChanged(nameof(EncoderInterface1AbsolutPositionWrapper));
            }
        }

        private ToolParameterWrapper _setPointPositionWrapper;
        /// <summary>
        /// The set point wrapper is the one chosen when the capture source is the position
        /// reference.
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.NetworkAccessQueue, nameof(SetPointPositionAddress), EssentialType.Mandatory)]
        public override ToolParameterWrapper SetPointPositionWrapper
        {
            get => _setPointPositionWrapper;

            set
            {
                _setPointPositionWrapper = value;
                OnPropertyChanged(nameof(SetPointPositionWrapper));
            }
        }

        /// <summary>
        /// Returns a mask from which of the two digital inputs carries the capture function for the
        /// current component; only components 0 and 1 are handled here.
        /// </summary>
        protected override ulong GetBitMask()
        {
            // Both lookups go through LogicRequestDelegate; if it is null or returns null, both
            // parameters stay null, every comparison below is false and the base mask is returned.
            var triggerDigitalInputSourceLatch1Parameter = LogicRequestDelegate?.Invoke()?.GetToolParameter(DigitalInput1ParameterAddress, true);
            var triggerDigitalInputSourceLatch2Parameter = LogicRequestDelegate?.Invoke()?.GetToolParameter(DigitalInput2ParameterAddress, true);

            // Example: FilterComponentIndexer 0, input 1 set to IN_POS_CAPTURE_0 and input 2 set
            // to anything else gives 0x1000.
            if (Equals(triggerDigitalInputSourceLatch1Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_0)
                && FilterComponentIndexer == 0
                && !Equals(triggerDigitalInputSourceLatch2Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_0))
            {
                return 0x1000;
            }
            
            // Mirror of the case above: only input 2 carries IN_POS_CAPTURE_0 for component 0,
            // which gives 0x2000.
            if (Equals(triggerDigitalInputSourceLatch2Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_0)
                && FilterComponentIndexer == 0
                && !Equals(triggerDigitalInputSourceLatch1Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_0))
            {
                return 0x2000;
            }
            
            // Both inputs on the same capture function give 0x3000, numerically 0x1000 | 0x2000;
            // since the two branches above require the other input not to match, the three cases
            // never overlap and their order does not change the result.
            if (Equals(triggerDigitalInputSourceLatch1Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_0)
                && FilterComponentIndexer == 0
                && Equals(triggerDigitalInputSourceLatch2Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_0))
            {
                return 0x3000;
            }

            // Component 1 repeats the same three cases against IN_POS_CAPTURE_1; an input set to
            // IN_POS_CAPTURE_0 never counts here, so indexer 1 with only input 1 on
            // IN_POS_CAPTURE_0 falls through to the base.
            if (Equals(triggerDigitalInputSourceLatch1Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_1)
                && FilterComponentIndexer == 1
                && !Equals(triggerDigitalInputSourceLatch2Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_1))
            {
                return 0x1000;
            }
            
            if (Equals(triggerDigitalInputSourceLatch2Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_1)
                && FilterComponentIndexer == 1
                && !Equals(triggerDigitalInputSourceLatch1Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_1))
            {
                return 0x2000;
            }
            
            // Returns the same 0x3000 as component 0, so the mask alone does not tell the two
            // components apart.
            if (Equals(triggerDigitalInputSourceLatch1Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_1)
                && FilterComponentIndexer == 1
                && Equals(triggerDigitalInputSourceLatch2Parameter?.GetAs<EnumEntry>(), Enumerations.InputFunctionId.IN_POS_CAPTURE_1))
            {
                return 0x3000;
            }

            // Reached for any other indexer, such as 2 or null, or when neither input carries the
            // component's capture function.
            return base.GetBitMask();
        }

        /// <summary>
        /// Compares the chosen source entry with the source entries above and points
        /// SelectedActivePositionParameterWrapper at the matching wrapper; EncoderNoneEnumEntry or
        /// any unmatched entry leaves the current selection unchanged.
        /// </summary>
        protected override void SetSelectedActivePositionParameterWrapper(EnumEntry selectedActivePositionParameterWrapper)
        {
            if (Equals(selectedActivePositionParameterWrapper, EncoderPrimaryEnumEntry))
            {
                // The wrapper is assigned as it stands, so if it has not been populated yet the
                // selection takes that unpopulated value until this method runs again.
                SelectedActivePositionParameterWrapper = EncoderInterface1AbsolutPositionWrapper;
            }
            else if (Equals(selectedActivePositionParameterWrapper, EncoderSecondaryEnumEntry))
            {
                // Uses the second encoder wrapper declared only in this class, which the base
                // cannot select on its own.
                SelectedActivePositionParameterWrapper = EncoderInterface2AbsolutPositionWrapper;
            }
            else if (Equals(selectedActivePositionParameterWrapper, PositionReferenceEnumEntry))
            {
                SelectedActivePositionParameterWrapper = SetPointPositionWrapper;
            }
        }

        #endregion
    }
}
