/*
 * Names a file and keeps its location as a dynamic value.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class FileDefinition
    {
        #region Constructors and Destructors

        /// <summary>
        /// FileLocation is dynamic, so its shape is checked only when its members are accessed at
        /// run time.
        /// </summary>
        public FileDefinition(dynamic fileLocation, string fileName)
        {
            FileName = fileName;
            FileLocation = fileLocation;
        }

        #endregion

        #region Public Properties

        public string FileName { get; }
        public dynamic FileLocation { get; }

        #endregion
    }
}
