using System.Threading.Tasks;
using Zallevia.CustomControls.Support.Helpers;
using Zallevia.SuiteFundamentals.Presentation;
using Zallevia.ToolSuite.Core;
using Microsoft.Web.WebView2.Wpf;

// ReSharper disable once CheckNamespace

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    /// Defines the binding functions for the VirtualAssistant UI and the behaviour of the VirtualAssistant commands.
    /// </summary>
    public interface IVirtualAssistant
    {
        /// <summary>
        /// String Value that indicates the Context of the Selected Function Diagram ( GUID Property of the FunctionBlock.)
        /// </summary>
        object ActiveHostId { get; set; }

        /// <summary>
        /// The Webview control contained in the sidebar
        /// </summary>
        WebView2 WebView { get; set; }

        /// <summary>
        /// Indicates if the Associated Webview control successfully loads the web content
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Initializes the virtual assistant and its WebView2 control.
        /// </summary>
        /// <param name="toolObjects">Property of the toolobject.</param>
        /// <param name="systemInstancesBase">Property of the systeminstance.</param>
        Task InitializeAsync(ToolObjects toolObjects = null, SystemInstancesBase systemInstancesBase = null);

        /// <summary>
        /// Sets the initial focus for DotNetObjectInteraction
        /// </summary>
        void SetInitialFocus();

        /// <summary>
        /// Checks whether the device is online or offline and displays a dialog for the offline case.
        /// </summary>
        void CheckInternet();

        /// <summary>
        /// Disposes the virtual assistant.
        /// </summary>
        void Dispose();

        /// <summary>
        /// Event that is raised when a Viewmodel changes.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Indicates the available sidebar
        /// </summary>
        bool IsVirtualAssistantAvailable { get; set; }
    }
}
