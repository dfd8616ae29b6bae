/*
 * Builds a ribbon button from a Command and runs that command, with its parameter, when this
 * button is the one activated. It turns each child command into a child button of the same type,
 * so nested children are built the same way. The string Command property always reads empty and
 * ignores assignments, so running the command goes only through the stored Command object.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
  using System.Drawing;

  using Qios.DevSuite.Components;

  /// <summary>
  /// Ribbon button that executes a command and lists its child commands.
  /// </summary>
  internal sealed class CommandRibbonButton : ZalleviaRibbonItem
  {
    private readonly Command command;
    public override string Command
    {
      get { return string.Empty; }
      set {}
    }
    public CommandRibbonButton(Command command)
    {
      this.command = command;
      
      if(command.Children.Count>0)
      {
        // This applies only to a parent that also has its own command to run: the layout puts a
        // separated drop-down split beside the content.
        if (!string.IsNullOrEmpty(command.CommandToExecute))
        {
          Configuration.Direction         = QPartDirection.Vertical;
          Configuration.ContentLayoutOrder = "Icon, DropDownSplit, Content, Shortcut, DropDownButton";
          Configuration.DropDownSeparated = true;
        }
        foreach (var childCommand in command.Children)
        {
          var ts = new CommandRibbonButton(childCommand);
          // Clears the icon that the child's own constructor set from its command, so child
          // entries show no icon at the smaller 16x16 size.
          ts.Icon = null;
          ts.Configuration.StretchVertical         = false;
          ts.Configuration.IconConfiguration.IconSize = new Size(16,16);
          ChildItems.Add(ts);
        }
      }
      Title                                        = command.Text;
      ToolTipText                                  = command.ToolTip;
      Enabled                                   = command.Enabled;
      // This runs for every button, so plain buttons and child buttons also get the vertical,
      // top-aligned 32x32 layout.
      Configuration.Direction                   = QPartDirection.Vertical;
      Configuration.StretchVertical             = true;
      Configuration.IconConfiguration.IconSize = new Size(32, 32);
      Configuration.IconConfiguration.AlignmentVertical = QPartAlignment.Top;
      Configuration.TitleConfiguration.AlignmentVertical = QPartAlignment.Top;
      Icon                                      = command.Icon;
    }

    protected override void OnItemActivated(QCompositeEventArgs e)
    {
      // Ignores activations whose item is another one, such as a child button, so only the
      // activated button's own command runs.
      if (e.Item != this)
        return;

      base.OnItemActivated(e);
      command.Execute(new Zallevia.EditorSDK.CommandEventArgs(command.ScanInformationVarListParam));
    }
  }
}
