using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    /// <summary>
    /// Changes the text, the percentage or the visibility of a progress that runs.
    /// </summary>
    public interface IProgressUpdate
    {
        Task UpdateProgressAsync(string caption, string message = null, double? progressPercent = null, bool? isProgressVisible = null);
    }
}
