/*
 * Provides an internal EtherCatFieldbusPageViewModel subclass with no device behaviour. Both
 * regular-expression patterns return null, and the property-change handler and ResumeAsync have
 * empty bodies. The six parameter wrappers are auto-properties that keep their default until
 * assigned.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// This override adds no reaction to property changes. ResumeAsync is void and returns at once,
    /// doing no asynchronous work.
    /// </summary>
    internal class DesignerEtherCatFieldbusPageViewModel : EtherCatFieldbusPageViewModel
    {
        /// <inheritdoc />
        protected override string PointToPointRegularExpression => null;


        /// <inheritdoc />
        protected override string InterpolatedRegularExpression => null;


        /// <inheritdoc />
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        /// <inheritdoc />
        protected override void ResumeAsync()
        {
        }

        /// <inheritdoc />
        public override ToolParameterWrapper ActiveUserUnitWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PrefixPosWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PrefixVelWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper IsDeviceConfigured { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PrefixAccWrapper { get; set; }

        /// <inheritdoc />
        public override ToolParameterWrapper PrefixJrkWrapper { get; set; }
    }
}
