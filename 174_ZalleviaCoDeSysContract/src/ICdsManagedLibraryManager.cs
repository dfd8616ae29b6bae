/*
 * Library lookup by title, company and version, each defaulting to null; GetLibrary returns one
 * library and GetLibraries returns a sequence.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract
{
    public interface ICdsManagedLibraryManager
    {
        ICdsManagedLibrary GetLibrary(string title, string company = null, Version version = null);

        IEnumerable<ICdsManagedLibrary> GetLibraries(string title = null, string company = null, Version version = null);
    }
}
