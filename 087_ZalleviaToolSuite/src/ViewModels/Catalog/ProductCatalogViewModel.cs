/*
 * Presents the product catalog as a right-hand workspace sidebar tab. The constructor builds a
 * CatalogViewModel named "ProductCatalog" and sets the tab's name and folder icon. Refresh and
 * SetInitialFocus both just move focus to the catalog's search box, and Reset is passed on to the
 * catalog. Dispose releases the catalog at most once, and the finalizer never touches it.
 */
using System;
using Zallevia.Theme.Icons;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

using HomeAutomationIds = Zallevia.ToolSuite.AutomationIds.HomeAutomationIds;
using System.Windows.Forms;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using IDeviceRepository = Zallevia.ComponentData.Contract.Device.IDeviceRepository;
using Newtonsoft.Json;
using Zallevia.ComponentData.Contract.Repository;
using Zallevia.ToolSuite.CatalogCommandExtension;
using Zallevia.Common.Contract;
using Zallevia.DeviceServices.Model.Configuration;
using System.CodeDom;

namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    public class ProductCatalogViewModel : ISuiteWorkspaceRightSidebar, IDisposable
    {
        bool _disposed;

        public string ToolTip { get; } = Resources.Suite_CatalogSidebarTooltip;

        public ProductCatalogViewModel(SystemInstances systemInstances)
        {
            // The last argument is a factory that builds an AddDeviceBehavior for whichever
            // catalog view model it is handed.
            CatalogViewModel = new CatalogViewModel(
                "ProductCatalog",
                systemInstances,
                cvm => new AddDeviceBehavior(cvm));

            Name = Resources.Suite_DeviceRepository;
            Icon = ControlIcons.GetIcon("folder");
        }

        /// <summary>
        /// The finalizer path passes false; Dispose(bool) then leaves the catalog alone.
        /// </summary>
        ~ProductCatalogViewModel()
        {
            Dispose(false);
        }

        public CatalogViewModel CatalogViewModel { get; }

        #region ISuiteWorkspaceRightSidebar Members

        public string Name { get; }

        public object Icon { get; }

        public string AutomationId => HomeAutomationIds.CatalogSidebarTabheaderId;

        /// <summary>
        /// No data is reloaded here. Refreshing only puts focus back in the search box.
        /// </summary>
        public void Refresh()
        {
            SetInitialFocus();
        }

        public void SetInitialFocus()
        {
            CatalogViewModel?.FocusToSearchBox();
        }

        public void Reset()
        {
            CatalogViewModel?.Reset();
        }

        #endregion ISuiteWorkspaceRightSidebar Members

        #region IDispose Members

        public void Dispose()
        {
            Dispose(true);
            // An explicit Dispose has already run the cleanup, so the finalizer is suppressed and
            // Dispose(false) does not run again later.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated calls a no-op, so the catalog is disposed at most
        /// once, and only from Dispose, never from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(_disposed)
            {
                return;
            }

            if (disposing)
            {
                CatalogViewModel?.Dispose();
            }
            // The flag is set on both paths. After the first call, every later call returns at
            // once.
            _disposed = true;
        }

        #endregion IDispose Members
    }
}
