using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    /// <summary>
    /// Common parameters view model
    /// </summary>
    /// <seealso cref="ParameterisationPageViewModel" />
    public class CommonParametersPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonParametersPageViewModel" /> class.
        /// </summary>
        public CommonParametersPageViewModel()
        {
            // The page starts in the normal display state; every other hook here is left empty, so
            // it relies on the behaviour of ParameterisationPageViewModel.
            PageStateDisplay = PageState.Normal;
        }

        #region Actions

        #endregion //Actions

        #region Properties

        #endregion //Properties

        #region ViewModel part handling

        #region Parameter changed events

        /// <summary>
        ///     Called when corresponding DataModel changed.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {
        }

        #endregion //Parameter changed events

        #region Internal changed events

        /// <summary>
        ///     Called when data model changed.
        /// </summary>
        protected override void InternalDataModelChanged()
        {
        }

        #endregion //Internal changed events

        #region Suspend and Resume

        /// <summary>
        ///     Suspend this this instance.
        /// </summary>
        protected override void SuspendAsync()
        {
        }

        /// <summary>
        ///     Resume this instance.
        /// </summary>
        protected override void ResumeAsync()
        {
        }

        #endregion //Suspend and Resume

        #region Localisation

        #endregion //Localisation

        #region Role

        /// <summary>
        ///     Occurs when the active role changes.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
        }

        #endregion //Role

        #region Essential Attributes support

        /// <summary>
        ///     Called when corresponding group valid state changed.
        /// </summary>
        /// <param name="groupIsAvailable">if set to <c>true</c> when group will be available.</param>
        /// <param name="group">The group.</param>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        ///     Called when corresponding property valid state changed.
        /// </summary>
        /// <param name="propertyIsAvailable">if set to <c>true</c> the property is available.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        #endregion //Essential Attributes support

        #region Property change handling

        /// <summary>
        ///     Called when the property changes.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        #endregion //Property change handling

        #region Online state handling

        /// <summary>
        ///     Called when the online state changes.
        /// </summary>
        /// <param name="onlineState">if set to <c>true</c> [online state].</param>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        #endregion //Online state handling

        #endregion //ViewModel part handling
    }
}
