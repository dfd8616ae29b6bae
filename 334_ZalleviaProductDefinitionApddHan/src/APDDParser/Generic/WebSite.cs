/*
 * Describes one web site by a title, a file definition and a list of integer ids for the web files
 * it requires. The list is kept by reference.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

internal class WebSite
{
    public WebSite(FileDefinition @file, IReadOnlyList<int> requiredWebFiles, string title)
    {
        this.Title = title;
        this.File = @file;
        this.RequiredWebFiles = requiredWebFiles;
    }

    public string Title { get; }

    public FileDefinition File { get; }

    public IReadOnlyList<int> RequiredWebFiles { get; }
}
