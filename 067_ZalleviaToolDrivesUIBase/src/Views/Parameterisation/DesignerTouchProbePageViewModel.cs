using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.ViewModels.Common;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// This View-Model handles the ToolParameterWrapper for the TouchProbePage
    /// </summary>
    public class DesignerTouchProbePageViewModel : TouchProbePageViewModel
    {
        #region ConfigParameterAddresses
        /// <inheritdoc />
        protected override ParameterAddress ConfigTouchProbeModeParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ConfigTriggerEventParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ConfigTouchProbeSourceParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ConfigUpperModuloLimitParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ConfigLowerModuloLimitParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ConfigOffsetModulopositionParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ConfigUpperLimitTriggerEventParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ConfigLowerLimitTriggerEventParameterAddress { get; }

        /// <inheritdoc />
        protected override InternalParameterAddress ConfigTriggerSourceInternalParameterAddress { get; }

        #endregion
        #region ActiveParameterAddresses

        /// <inheritdoc />
        protected override ParameterAddress ActiveConfigTouchProbeModeParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTouchProbeSourceParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTriggerEventParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveUpperModuloLimitParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveLowerModuloLimitParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveLowerLimitTriggerEventParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveUpperLimitTriggerEventParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTouchProbePositionParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTimestampTouchProbePositionParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTriggerEventInitiatedParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTriggerEventIgnoredParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveCounterTriggerEventInitiatedParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveCounterTriggerEventIgnoredParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveModulopositionParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveOffsetModulopositionParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTimestampTouchProbePositionPositiveEdgeParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTimestampTouchProbePositionNegativeEdgeParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTouchProbePositionPositiveEdgeParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveTouchProbePositionNegativeEdgeParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveCounterTouchProbePositionPositiveEdgeParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress ActiveCounterTouchProbePositionNegativeEdgeParameterAddress { get; }
        #endregion

        #region ParameterAddresses
        /// <inheritdoc />
        protected override ParameterAddress X1AValueParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress EncoderInterface1AbsolutPositionAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress SetPointPositionAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress DigitalInput1ParameterAddress { get; }

        /// <inheritdoc />
        protected override ParameterAddress DigitalInput2ParameterAddress { get; }
        #endregion
        #region EnumEntriesDictionary
        /// <inheritdoc />
        protected override EnumEntry OnceEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry OnceWithWindowEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry OnceViaCiA402EnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry CyclicEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry CyclicWithWindowEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry CyclicViaCiA402EnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry RisingEdgeEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry FallingEdgeEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry BothEdgesEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry EncoderPrimaryEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry EncoderSecondaryEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry PositionReferenceEnumEntry { get; }

        /// <inheritdoc />
        protected override EnumEntry EncoderNoneEnumEntry { get; }
        #endregion

        #region ParameterizedToolParameterWrapper

        /// <inheritdoc />
        public override ToolParameterWrapper EncoderInterface1AbsolutPositionWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper SetPointPositionWrapper { get; set; }
        #endregion

        #region Methods

        /// <inheritdoc />
        protected override void SetSelectedActivePositionParameterWrapper(EnumEntry selectedActivePositionParameterWrapper)
        {
            
        }

        #endregion
    }
}
