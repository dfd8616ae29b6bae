/*
 * Wraps a servo controller as a drive configuration list item, with the parent fixed at
 * construction and its Name shown as the display text.
 */
using Zallevia.Drives.Configuration.Interfaces;

namespace Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems
{
    public class ServoDriveConfigListItem : DriveConfigListItem<IController>
    {
        public ServoDriveConfigListItem(IController parent)
        {
            Parent = parent;
        }

        public override IController Parent { get; }

        public override string DisplayName
        {
            get { return Parent.Name; }
        }
    }
}
