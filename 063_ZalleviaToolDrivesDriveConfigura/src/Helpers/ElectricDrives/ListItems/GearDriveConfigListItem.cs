/*
 * Wraps a gear as a list entry. DisplayName shows the gear's IdentCode unless IsUserDefined holds,
 * that is, unless Parent's IdentificationId equals 10; in that case it shows the translated
 * user-defined gear label.
 */
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems
{
	public class GearDriveConfigListItem : DriveConfigListItem<IGear>
	{
		public GearDriveConfigListItem(IGear parent)
		{
			Parent = parent;
		}

		public override IGear Parent { get; }

		public bool IsUserDefined { get => Parent?.IdentificationId != null && Parent?.IdentificationId == 10; }

		public override string DisplayName
		{
			get
			{
				if (IsUserDefined)
				{
					return Translation.UserDefinedGear;
				}
				else
				{
					return Parent.IdentCode;
				}
			}
		}
	}
}
