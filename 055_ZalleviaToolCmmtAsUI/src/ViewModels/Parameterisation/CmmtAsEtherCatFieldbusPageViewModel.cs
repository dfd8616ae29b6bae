/*
 * Supplies the parameter bindings for an EtherCatFieldbusPageViewModel page. It does this through
 * six read-only, cyclic wrapper properties, each tagged with a RepresentsParameter identifier,
 * plus two name patterns. Each setter stores the wrapper in its backing field and then raises a
 * change notification. Two hooks are overridden with empty bodies.
 */
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsEtherCatFieldbusPageViewModel : EtherCatFieldbusPageViewModel
    {
        #region private wrapper

        private ToolParameterWrapper _activeUserUnitWrapper;
        private ToolParameterWrapper _prefixPosWrapper;
        private ToolParameterWrapper _prefixVelWrapper;
        private ToolParameterWrapper _isDeviceConfigured;
        private ToolParameterWrapper _prefixAccWrapper;
        private ToolParameterWrapper _prefixJrkWrapper;
        #endregion

        /// <summary>
        /// The empty body replaces the base hook without calling base, so none of the base
        /// property-change handling runs for this page.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        /// <summary>
        /// This is also empty and does not call base. It returns void, so a caller has no task to
        /// await.
        /// </summary>
        protected override void ResumeAsync()
        {
        }

        #region properties
        /// <summary>
        /// The setter has no equality check, so the notification fires on every assignment, even
        /// when the same wrapper is assigned again.
        /// </summary>
        [RepresentsParameter("P1.1150.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper ActiveUserUnitWrapper
        {
            get { return _activeUserUnitWrapper; }
            set { _activeUserUnitWrapper = value; OnPropertyChanged(nameof(ActiveUserUnitWrapper)); }
        }

        [RepresentsParameter("P1.7841.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper PrefixPosWrapper
        {
            get { return _prefixPosWrapper; }
            set
            {
                _prefixPosWrapper = value; OnPropertyChanged(nameof(PrefixPosWrapper));
            }
        }

        [RepresentsParameter("P1.7842.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper PrefixVelWrapper
        {
            get { return _prefixVelWrapper; }
            set
            {
                _prefixVelWrapper = value; OnPropertyChanged(nameof(PrefixVelWrapper));
            }
        }

        [RepresentsParameter("P1.1207.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper IsDeviceConfigured
        {
            get { return _isDeviceConfigured; }
            set
            {
                _isDeviceConfigured = value; OnPropertyChanged(nameof(IsDeviceConfigured));
            }
        }

        [RepresentsParameter("P1.7843.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper PrefixAccWrapper
        {
            get { return _prefixAccWrapper; }
            set { _prefixAccWrapper = value; OnPropertyChanged(nameof(PrefixAccWrapper)); }
        }

        [RepresentsParameter("P1.7844.0.0", EssentialType.Readonly | EssentialType.Cyclic)]
        public override ToolParameterWrapper PrefixJrkWrapper
        {
            get { return _prefixJrkWrapper; }
            set
            {
                _prefixJrkWrapper = value; OnPropertyChanged(nameof(PrefixJrkWrapper));
            }
        }


        /// <summary>
        /// The pattern is anchored only at the start. A name matches if it begins with the fixed
        /// prefix and contains "_PTP" anywhere after it, and text after "_PTP" is still accepted.
        /// </summary>
        protected override string PointToPointRegularExpression => "^1D_007B1A95.*_PTP";

        /// <summary>
        /// This uses the same prefix as the point-to-point pattern but needs "_SM" later. A name
        /// that holds both "_PTP" and "_SM" after the prefix matches both patterns.
        /// </summary>
        protected override string InterpolatedRegularExpression => "^1D_007B1A95.*_SM";
        #endregion
    }
}
