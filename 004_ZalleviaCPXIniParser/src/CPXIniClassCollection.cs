using System.Collections.Generic;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Collection class for CPX Classes
    /// </summary>
    public class CPXIniClassCollection {
        /// <summary>
        /// Contains an array of all %CLASS items in the file
        /// </summary>
        public List<CPXIniClass> Classes { get; set; }

        /// <summary>
        /// Gets a class by its ID
        /// </summary>
        /// <param name="i">The ID of the class</param>
        /// <returns>The Class, null if unfound</returns>
        public CPXIniClass GetById(int i) { return Classes.Find(c => c.Id == i); }
    }
}
