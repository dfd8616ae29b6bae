/*
 * Wraps a mounting kit as a drive configuration list item and picks its display text from the
 * kit's state, falling back to the kit's IdentCode.
 */
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems
{
    public class MountingKitDriveConfigListItem : DriveConfigListItem<IMountingKit>
    {
        public MountingKitDriveConfigListItem(IMountingKit parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// False when Parent is null, because the lifted comparison with 6 then yields false.
        /// </summary>
        public bool IsUserDefined => Parent?.Id == 6;
        public override IMountingKit Parent { get; }

        public override string DisplayName
        {
            get
            {
                // Checked first, so a user-defined kit shows its translation even when it is also
                // integrated.
                if (IsUserDefined)
                {
                    return Translation.UserDefinedMountingKit;
                }

                if (Parent?.IsIntegrated == true)
                {
                    return Translation.MountingKitIntegrated;
                }

                return Parent == null ? string.Empty : Parent.IdentCode;
            }
        }
    }
}
