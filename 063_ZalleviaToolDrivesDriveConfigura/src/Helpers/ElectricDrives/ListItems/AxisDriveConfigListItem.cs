/*
 * Wraps an axis as a list entry. The label depends on whether the axis is user-defined and whether
 * it is linear. The item also exposes images for a user-defined motor, gear and mounting kit, and
 * flags for the internal parts the axis reports.
 */
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.Tool.Drives.Localisation;
using System;
using System.Windows.Media.Imaging;

namespace Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems
{
	public class AxisDriveConfigListItem : DriveConfigListItem<IAxis>
	{
		public AxisDriveConfigListItem(IAxis parent)
		{
			Parent = parent;
		}

		public override IAxis Parent { get; }

		public override string DisplayName
		{
			get
			{
				// Only an axis whose IsUserDefinedAxis is false shows its IdentCode. A
				// user-defined axis or a null Parent goes to the else branch, where a null Parent
				// gets the rotative label because Linear is not true.
				if (Parent?.IsUserDefinedAxis == false)
				{
					return Parent.IdentCode;
				}
				else
				{
					if (Parent?.Linear == true)
					{
						return Translation.UserDefinedAxisLinear;
					}
					else
					{
						return Translation.UserDefinedAxisRotative;
					}
				}
			}
		}
		
		/// <summary>
		/// Each read builds a new BitmapImage from the resource URI.
		/// </summary>
		public object  UserDefinedMotorImage => new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/UserDefinedMotor.png", UriKind.Absolute));

		public object  UserDefinedGearImage => new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/SpecialGear.png", UriKind.Absolute));

		public object  UserDefinedMountingKitImage => new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Standard.png", UriKind.Absolute));

		public bool HasInternalGear
		{
			get
			{
				// A null Parent gives false; the two flags below use the same guard.
				if (Parent != null && Parent.InternalGearPresent)
				{
					return true;
				}

				return false;
			}
		}

		public bool HasInternalMountingKit
		{
			get
			{
				if (Parent != null && Parent.InternalMountingKitPresent)
				{
					return true;
				}

				return false;
			}
		}

		public bool HasInternalMotor
		{
			get
			{
				if (Parent != null && Parent.InternalMotorPresent)
				{
					return true;
				}

				return false;
			}
		}
	}
}
