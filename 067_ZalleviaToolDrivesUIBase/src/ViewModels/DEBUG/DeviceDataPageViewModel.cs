/*
 * A page view model with no behaviour of its own. Every lifecycle, data-model, role, online and
 * validation hook is empty, and PublishAction ignores keys. It exists to fill BasePageViewModel's
 * abstract contract for a page that needs only the base class.
 */
using System.Windows.Input;
using Zallevia.Tool.Drives.UIBase.Services;
using Zallevia.Tool.Drives.UIBase.Views.Dialogs;
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using JetBrains.Annotations;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Microsoft.Win32;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    /// <summary>
    /// Concrete, unlike the other debug pages, because it has no subclass-supplied members.
    /// </summary>
    [UsedImplicitly]
    public class DeviceDataPageViewModel : BasePageViewModel
    {
        #region Overrides of ViewModelBase

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        #endregion

        #region Overrides of BasePageViewModel

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void SuspendAsync()
        {
        }

        /// <summary>
        /// Nothing is refreshed on resume, so any bindings depend only on the base class.
        /// </summary>
        protected override void ResumeAsync()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

        /// <summary>
        /// Both address hooks return null rather than an empty sequence, so the page adds no fast
        /// or urgent parameter addresses of its own.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        #endregion


    }
}
