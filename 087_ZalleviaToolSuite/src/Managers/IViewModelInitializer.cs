/*
 * Disposable contract that builds a ToolViewModel for a SuiteComponent and decides, through a bool
 * filter, whether a connection device matches a token, tool objects and part number.
 */
namespace Zallevia.ToolSuite.Managers
{
    using System;
    using Zallevia.SuiteFundamentals.Presentation;
    using Zallevia.SuiteFundamentals.Presentation.ViewModels;
    using Zallevia.ToolManagement;
    using Zallevia.ToolSuite.Core.Data;


    public interface IViewModelInitializer : IDisposable
    {
        ToolViewModel CreateToolViewModel(SuiteComponent component);

        bool ConnectionDeviceFilter(IToolToken token, ToolObjects toolObjects, string partnumber);
    }
}
