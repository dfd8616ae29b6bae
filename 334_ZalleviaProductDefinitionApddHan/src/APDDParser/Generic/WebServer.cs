/*
 * Describes a web server by a start page string and a running port that is given as a parameter
 * reference, not as a port number.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

internal class WebServer
{
    public WebServer(ParameterReference runningPort, string startPage)
    {
        this.RunningPort = runningPort;
        this.StartPage = startPage;
    }

    public ParameterReference RunningPort { get; }

    public string StartPage { get; }
}
