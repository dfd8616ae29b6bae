/*
 * Opens one suite component's tool for a URI and moves it to a named context and an optional
 * sub-page. Each call first returns to the captured UI context. It then runs an activation
 * workflow that adds the component as a tab through the main navigator, and reads the tool view
 * model from the component metadata. The first path segment picks the context presenter by
 * navigation key, the second is its target, and query pairs become parameters.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite;

/// <inheritdoc />
public class ToolNavigator : INavigator
{
    private readonly SystemInstances _systemInstances;
    private readonly SuiteComponent _component;
    private readonly UIContext _uiContext;

    /// <summary>
    /// Initializes a new instance of <see cref="ToolNavigator"/>
    /// </summary>
    /// <param name="systemInstances">The shared system instances to manage tool integrations in an app.</param>
    /// <param name="component">Represents a component that aggregates an instance of the <see cref="ToolViewModel"/> to navigate to.</param>
    /// <param name="uiContext">The UI context in which <see cref="ToolNavigator"/> will be used.</param>
    public ToolNavigator(SystemInstances systemInstances, SuiteComponent component, UIContext uiContext = null)
    {
        _systemInstances = systemInstances;
        _component = component;
        // Without an explicit context, the constructing thread's context is captured, and every
        // navigation switches back to it before touching view models.
        _uiContext = uiContext ?? UIContext.FromCurrentThread();
    }

    /// <inheritdoc />
    public async Task NavigateToAsync(Uri uri)
    {
        // A path of /diagnostics/log gives ["diagnostics", "log"]; a null URI yields null and ends
        // the call before any UI work.
        var segments = uri?.AbsolutePath.TrimStart('/').Split('/');
        if (segments is null || segments.Length == 0)
            return;

        await _uiContext.SwitchToAsync(DispatcherPriority.Normal);

        var activateComponentsWorkflow = new ActivateComponentsWorkflow(
            _systemInstances.ProductInstallationHelper,
            _systemInstances.ComponentManager, 
            _systemInstances.TelemetryManager,
            new[] { _component },
            (component, progress) => _systemInstances.MainNavigator.AddTabAsync(component, progress));

        await activateComponentsWorkflow.ExecuteAsync(default);

        var viewModel = _component.MetaData.GetValue<ToolViewModel>();
        var contextViewModel = viewModel?.ContextPresenterViewModels.FirstOrDefault(e => e.Model.NavigationKey == segments[0]);

        if (contextViewModel is null)
            return;

        // The sub-target is applied before the context is selected; with a query it is navigated a
        // second time below, with parameters.
        if (segments.Length > 1)
            contextViewModel.NavigateTo(segments[1]);

        viewModel.SelectedContextViewModel = contextViewModel;

        if (string.IsNullOrEmpty(uri.Query) || segments.Length <= 1)
            return;

        // Drops the leading '?' and splits pairs on '&' and each pair on '=', so "?level=2&raw"
        // gives {level: "2", raw: null}. Text after a second '=' is dropped, and a repeated key
        // makes ToDictionary throw.
        var parameters = uri.Query.Substring(1).Split('&').Select(q => q.Split('=')).ToDictionary(q => q.FirstOrDefault(), q => q.Skip(1).FirstOrDefault());
        viewModel.SelectedContextViewModel.NavigateTo(segments[1], parameters);
    }
}
