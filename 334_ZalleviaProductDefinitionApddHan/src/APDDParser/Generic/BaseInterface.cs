/*
 * Groups five service-instantiation lists into one immutable holder, one list each for parameter
 * read and write, file read and write, and the full diagnostic image.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class BaseInterface
    {
        #region Constructors and Destructors

        /// <summary>
        /// The parameters are in alphabetical order, not in the order of the properties. All five
        /// have the type IReadOnlyList&lt;ServiceInstantiation&gt;, so passing them in property
        /// order still compiles but mixes the lists up. Each list is stored by reference and may be
        /// null.
        /// </summary>
        public BaseInterface(
            IReadOnlyList<ServiceInstantiation> getFullDiagnosticImage,
            IReadOnlyList<ServiceInstantiation> readFile,
            IReadOnlyList<ServiceInstantiation> readParameter,
            IReadOnlyList<ServiceInstantiation> writeFile,
            IReadOnlyList<ServiceInstantiation> writeParameter)
        {
            ReadParameter = readParameter;
            WriteParameter = writeParameter;
            ReadFile = readFile;
            WriteFile = writeFile;
            GetFullDiagnosticImage = getFullDiagnosticImage;
        }

        #endregion

        #region Public Properties

        public IReadOnlyList<ServiceInstantiation> ReadParameter { get; }
        public IReadOnlyList<ServiceInstantiation> WriteParameter { get; }
        public IReadOnlyList<ServiceInstantiation> ReadFile { get; }
        public IReadOnlyList<ServiceInstantiation> WriteFile { get; }
        public IReadOnlyList<ServiceInstantiation> GetFullDiagnosticImage { get; }

        #endregion
    }
}
