/*
 * Binds the command-line switches to a CommandlineOptions object through the Fclp fluent parser.
 * Each switch takes its default from the optional defaults object, or from a fixed value when none
 * is given. Program registers further switches on top of these before parsing.
 */
using System;
using Fclp;

namespace Zallevia.Common.Tooling.ToolPackager
{
  /// <summary>
  /// Parses the arguments of the ToolPackager to a CommandlineOptions object.
  /// </summary>
  public class PackagerParser : FluentCommandLineParser<CommandlineOptions>
  {
    public PackagerParser(CommandlineOptions defaults = null)
    {
      // Case-sensitive matching keeps apart switches that differ only in case: -s session and -S
      // sectionType, -i insecure and -I linger, -L language and Program's -l launch, and -T text
      // and Program's -t options.
      IsCaseSensitive = true;
      var directory = Setup(args => args.Directory).As(
        'd',
        "directory")
        .SetDefault(defaults?.Directory ?? Environment.CurrentDirectory);
      // Without a defaults object, -d must be given. Program always constructs the parser without
      // one, so every run and every elevated child needs -d.
      if (defaults == null)
      {
        directory.Required();
      }
      // Session, User and SectionName default to a new GUID string per parser instance, so each
      // run gets distinct values unless they are passed.
      Setup(args => args.Session).As(
        's',
        "session")
        .SetDefault(defaults?.Session ?? Guid.NewGuid().ToString());
      Setup(args => args.User).As(
        'u',
        "user")
        .SetDefault(defaults?.User ?? Guid.NewGuid().ToString());
      Setup(args => args.File).As('f', "file")
        .SetDefault(defaults?.File ?? "");
      Setup(args => args.Mode).As('m', "mode")
        .SetDefault(
        defaults != null
          ? defaults.Mode
          : ModeType.Pack);
      Setup(args => args.SectionType).As('S', "sectionType")
        .SetDefault(
        defaults != null
          ? defaults.SectionType
          : SectionType.XCopy);
      Setup(args => args.SectionName).As(
        'n',
        "sectionName")
        .SetDefault(defaults?.SectionName ?? Guid.NewGuid().ToString());
      Setup(args => args.WaitPid).As(
        'p',
        "pid")
        .SetDefault(defaults?.WaitPid ?? "");
      Setup(args => args.Cleanup).As(
        'c',
        "cleanup").SetDefault(defaults != null ? defaults.Cleanup : false);
      Setup(args => args.Language).As(
        'L',
        "language")
        .SetDefault(defaults?.Language ?? "");
      Setup(args => args.Gui).As(
        'g',
        "gui")
        .SetDefault(defaults != null ? defaults.Gui : false);
      Setup(args => args.Output).As(
        'o',
        "output")
        .SetDefault(defaults?.Output ?? "");
      Setup(args => args.KeyPath).As('k', "key")
        .SetDefault(defaults?.KeyPath ?? "");
      Setup(args => args.Insecure).As('i', "insecure")
        .SetDefault(defaults != null ? defaults.Insecure : false);
      Setup(args => args.Text).As(
        'T',
        "text")
        .SetDefault(defaults?.Text ?? "");
      Setup(args => args.Linger).As(
        'I',
        "linger")
        .SetDefault(defaults != null ? defaults.Linger : false);
    }
  }
}
