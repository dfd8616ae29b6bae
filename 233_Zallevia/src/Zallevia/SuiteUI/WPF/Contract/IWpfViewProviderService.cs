using System;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.SuiteUI.WPF.Contract
{
    /// <summary>
    /// Provides a tool's WPF views by id across the plug-in boundary, and suspends, resumes and
    /// disposes them.
    /// </summary>
    public interface IWpfViewProviderService : IDisposable
    {
        Task<FrameworkElement> GetViewAsync(Guid guid, uint backgroundColor);

        Task SuspendViewAsync(Guid guid);

        Task ResumeViewAsync(Guid guid);

        Task DisposeViewAsync(Guid guid);
    }
}
