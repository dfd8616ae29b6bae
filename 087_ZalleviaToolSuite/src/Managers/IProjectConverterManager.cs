/*
 * Contract for converting a project: an asynchronous dialog procedure that takes a starting Uri
 * and returns a Uri, plus a folder preparation step that reports success as a bool.
 */
namespace Zallevia.ToolSuite.Managers
{
    using System;
    using System.Threading.Tasks;
    using Zallevia.CoDeSys.Contract;

    public interface IProjectConverterManager
    {
        ICdsNameHelper Helper { get; }

        Task<Uri> ConversionDialogProcedureAsync(Uri initialUri);

        bool PrepareFolderStructure(string oldPath, string newPath);
    }
}
