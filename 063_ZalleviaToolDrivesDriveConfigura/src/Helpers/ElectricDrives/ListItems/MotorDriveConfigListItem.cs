/*
 * Wraps a motor as a list entry. A motor that is neither user-defined nor integrated shows its
 * IdentCode; any other motor gets one of four translated labels chosen by brake and integration.
 */
using Zallevia.Drives.Configuration.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems
{
	public class MotorDriveConfigListItem : DriveConfigListItem<IMotor>
	{
		public MotorDriveConfigListItem(IMotor parent)
		{
			Parent = parent;
		}

		public override IMotor Parent { get; }

		public override string DisplayName
		{
			get
			{
				if (Parent?.IsUserDefinedMotor == false && Parent?.Integrated == false)
				{
					return Parent.IdentCode;
				}
				else if (Parent?.Brake == true)
				{
					if (Parent?.Integrated == false)
					{
						return Translation.UserDefinedMotorWithBrake;
					}
					else
					{
						return Translation.IntegratedMotorWithBrake;
					}
				}
				else
				{
					if (Parent?.Integrated == false)
					{
						return Translation.UserDefinedMotor;
					}
					else
					{
						return Translation.IntegratedMotor;
					}
				}
			}
		}
	}
}
