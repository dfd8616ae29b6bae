/*
 * Groups one web server description with its lists of web sites and web files. All three are
 * stored as passed, without copying or null checks.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

internal class WebInterface
{
    public WebInterface(IReadOnlyList<WebFile> webFiles, WebServer webServer, IReadOnlyList<WebSite> webSites)
    {
        this.WebServer = webServer;
        this.WebSites = webSites;
        this.WebFiles = webFiles;
    }

    public WebServer WebServer { get; }

    public IReadOnlyList<WebSite> WebSites { get; }

    public IReadOnlyList<WebFile> WebFiles { get; }
}
