/*
 * Holds the parsed value of each command-line switch. PackagerParser and Program's configureParser
 * bind the switches to these properties. Program reads them to choose between help, an elevated
 * relaunch, the progress window or a plain run, and to rebuild the argument list for the
 * relaunched copy.
 */
namespace Zallevia.Common.Tooling.ToolPackager
{
  public sealed class CommandlineOptions
  {
    #region Public Properties

    public string Directory { get; set; }

    public string Session { get; set; }

    public string User { get; set; }

    public string File { get; set; }

    public ModeType Mode { get; set; }

    public SectionType SectionType { get; set; }

    public string SectionName { get; set; }

    public string WaitPid { get; set; }

    public string LaunchCli { get; set; }

    public bool Cleanup { get; set; }

    public string Language { get; set; }

    public bool Gui { get; set; }

    public string Output { get; set; }

    public bool Development { get; set; }

    public string Options { get; set; }

    public bool NoMutex { get; set; }

    public string KeyPath { get; set; }

    public bool Insecure { get; set; }

    public string Text { get; set; }

    public bool Linger { get; set; }

    #endregion Public Properties

#region constructor
    public CommandlineOptions()
    {
    }

#endregion constructor


  }
}
