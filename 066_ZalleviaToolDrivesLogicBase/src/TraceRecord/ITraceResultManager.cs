/*
 * Manager contract that exposes trace results read-only and imports a trace given as CSV text
 * along with its file name.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;

namespace Zallevia.Tool.Drives.LogicBase.TraceRecord
{
    public interface ITraceResultManager : IManager
    {
        #region Properties

        ITraceResults TraceResults { get; }

        #endregion Properties

        #region Methods

        void ImportCsvTrace(string fileContent, string fileName);

        #endregion Methods
    }
}
