using Zallevia.Common.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;
using System.IO;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Export
{
    /// <summary>
    /// Interface for the export service.
    /// </summary>
    public interface IRockwellExportService
    {
        /// <summary>
        /// Exports the assembly file.
        /// </summary>
        /// <param name="exportStream">The export to write to.</param>
        /// <param name="options">The export options.</param>
        /// <returns>True if succeeded, else false.</returns>
        Task<IResult> Export(Stream exportStream, IRockwellOptions options);

        /// <summary>
        /// Exports the assembly file.
        /// </summary>
        /// <param name="filePath">The full quallified path to the file to export to.</param>
        /// <param name="options">The export options.</param>
        /// <returns>True if succeeded, else fals.</returns>
        Task<IResult> Export(string filePath, IRockwellOptions options);
    }
}
