/*
 * Maps the per-axis sections of IODrives.cfg, accessed through the ConfigFile base, to the axis
 * parameters held by the service provider, and back again. Reading walks every section whose
 * header matches the DRVARS2K pattern. It hands the sections out in array order, first to the main
 * axes, then the wrist axes, then the auxiliary axes, using the three count parameters. It then
 * restores name, CAN id, simulation flag, controller type, gear ratios and feed factor. Writing
 * enumerates the same three groups in the same order, numbering sections from 0. The comment
 * attached to posUnitsToIncrements carries the controller type, gear ratios and feed factor
 * between the two directions, so its format must stay identical on both sides.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	using System;
	using System.Text;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using Zallevia.EditorSDK;
	using Zallevia.TORNETOR.PlugInImplementation.CMXR;
	using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange;
	using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
	
	public class IODrivesConfig : ConfigFile
	{
		/// <summary>
		/// Anchored to the whole header, so a match's Value is the full section name. Only one- or
		/// two-digit axis numbers match, so sections numbered 100 or higher are never read back.
		/// The captured AxisNumber is not used when assigning sections to axes.
		/// </summary>
		private static Regex axisHeaderExpression = new Regex(@"^IO\.ONBOARD\.CAN:0\.DRVARS2K:(?<AxisNumber>\d{1,2})$",
			RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

		#region Public members

		/// <summary>
		/// Creates a new <see href="IODrivesConfig"/> instance.
		/// </summary>
		public IODrivesConfig(IEditorServiceProvider serviceProvider)
			: base(serviceProvider, @"application\control\config\IODrives.cfg")
		{
		}

		#endregion

		#region ConfigFile overrides

		/// <summary>
		/// Converts from the CMMX-ST/-AS configuration format to the format required by the IO.
		/// </summary>
		protected override void ReadConfigurationInternal()
		{
			// The three counts split the sequential section index into groups. For example, with 3
			// main, 2 wrist and 1 auxiliary axis, index 4 becomes WristAxes[1] and index 5 becomes
			// AuxiliaryAxes[0].
			int mainAxesCount = (int)Constants.Params.Cmxr.Handling.KinematicAxesCount.GetValue(ServiceProvider);
			int wristAxesCount = (int)Constants.Params.Cmxr.Handling.WristAxesCount.GetValue(ServiceProvider);
			int auxAxesCount = (int)Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.GetValue(ServiceProvider);
			
			int axisCounter = 0;
			// Axes are assigned by their position in this array, not by the number in the header.
			// If fewer sections are found than axes exist, the remaining axes keep their current
			// values.
			Match[] axisSections = this.Configuration.GetAllMatchingSections(axisHeaderExpression);
			foreach (Match axisSection in axisSections)
			{
				IConfigurationSection io = this.Configuration[axisSection.Value];

				Constants.Types.TypeAxisParameters axis;
				if (axisCounter < mainAxesCount)
				{
					axis = Constants.Params.Cmxr.AxisLink.MainAxes[axisCounter];
				}
				else if (axisCounter < mainAxesCount + wristAxesCount)
				{
					axis = Constants.Params.Cmxr.AxisLink.WristAxes[axisCounter - mainAxesCount];
				}
				else if (axisCounter < mainAxesCount + wristAxesCount + auxAxesCount)
				{
					axis = Constants.Params.Cmxr.AxisLink.AuxiliaryAxes[axisCounter - mainAxesCount - wristAxesCount];
				}
				else
				{
					// More matching sections than the summed axis counts is treated as a malformed
					// file.
					throw new ConfigFileException(this.FileName);
				}

				string driverMode = io["driverMode"].Value;
				// Any driverMode other than "1", including a missing or empty value, marks the
				// axis as simulated.
				axis.Simulated.SetValue(ServiceProvider, !(driverMode == "1"));

				axis.Name.SetValue(ServiceProvider, QuotedStringToString(io["name"].Value));

				// nodeAddress will be used for probe
				axis.CanID.SetValue(ServiceProvider, StringToInt(io["nodeAddress"].Value));

				// comment contains details
				string[] identification = io["posUnitsToIncrements"].Comment.Split(',');
				// The comment is expected as "type,num:den,num:den,feed", for example
				// "CMMP-AS,3:1,1:1,10". Fewer than four fields, or a ratio without a colon, throws
				// IndexOutOfRangeException. Non-numeric parts throw FormatException from the
				// invariant-culture parsing.
				string controllerType = identification[0];
				int gearRatioInternalNumerator = int.Parse(identification[1].Split(':')[0], System.Globalization.CultureInfo.InvariantCulture);
				int gearRatioInternalDenominator = int.Parse(identification[1].Split(':')[1], System.Globalization.CultureInfo.InvariantCulture);
				// NOTE: positionResolution is skipped, because sure is more or less static
				//       velUnitConversionFactor is skipped, because the factor is calculated from controllerType
				//       accUnitConversionFactor is skipped, because the factor is calculated from controllerType
				int gearRatioExternalNumerator = int.Parse(identification[2].Split(':')[0], System.Globalization.CultureInfo.InvariantCulture);
				int gearRatioExternalDenominator = int.Parse(identification[2].Split(':')[1], System.Globalization.CultureInfo.InvariantCulture);
				double feedFactor = System.Double.Parse(identification[3], System.Globalization.CultureInfo.InvariantCulture);
				
				// An unrecognised controller type string, including an empty one, leaves
				// ControllerType unchanged because there is no default branch.
				switch (controllerType)
				{
					case "CMMP-AS":
						axis.ControllerType.SetValue(ServiceProvider, Constants.Enums.ControllerType.PAS);
						break;
					case "CMMS-AS":
						axis.ControllerType.SetValue(ServiceProvider, Constants.Enums.ControllerType.SAS);
						break;
					case "CMMS-ST":
						axis.ControllerType.SetValue(ServiceProvider, Constants.Enums.ControllerType.SST);
						break;
				}
				axis.GearRatioInternal.Numerator.SetValue(ServiceProvider, gearRatioInternalNumerator);
				axis.GearRatioInternal.Denominator.SetValue(ServiceProvider, gearRatioInternalDenominator);
				axis.GearRatioExternal.Numerator.SetValue(ServiceProvider, gearRatioExternalNumerator);
				axis.GearRatioExternal.Denominator.SetValue(ServiceProvider, gearRatioExternalDenominator);
				axis.FeedFactor.SetValue(ServiceProvider, feedFactor);

				// The counter advances only after the axis has been fully populated, and it drives
				// the group selection above.
				axisCounter++;
			}
		}

		/// <summary>
		/// Converts from the format required by the IO into the CMMX-ST/-AS configuration format.
		/// </summary>
		protected override void WriteConfigurationInternal()
		{
			int axisCounter = 0;
			// The section number runs continuously across all three groups, matching the order the
			// reader uses to map sections back to axes.
			foreach (Constants.Types.TypeAxisParameters driver in Constants.Params.Cmxr.AxisLink.MainAxes.GetEnumerator(ServiceProvider))
				WriteAxisData(driver, axisCounter++);

			foreach (Constants.Types.TypeAxisParameters driver in Constants.Params.Cmxr.AxisLink.WristAxes.GetEnumerator(ServiceProvider))
				WriteAxisData(driver, axisCounter++);

			foreach (Constants.Types.TypeAxisParameters driver in Constants.Params.Cmxr.AxisLink.AuxiliaryAxes.GetEnumerator(ServiceProvider))
				WriteAxisData(driver, axisCounter++);
		}

		#endregion

		private void WriteAxisData(Constants.Types.TypeAxisParameters axis, int axisNumber)
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			// Builds the same header shape that axisHeaderExpression accepts, so a written section
			// is found again on the next read.
			string ioSectionHeader = string.Format(ci, "IO.ONBOARD.CAN:0.DRVARS2K:{0}", axisNumber);
			IConfigurationSection ioEntry = this.Configuration[ioSectionHeader];

			bool isSimulated = axis.Simulated.GetValue(ServiceProvider);
			ioEntry["optional"].Value = "1";
			// The reader treats only "1" as a real drive, so this "3" and any other value read
			// back as simulated.
			ioEntry["driverMode"].Value = isSimulated ? "3" : "1";
			ioEntry["name"].Value = GetQuotedString(axis.Name.Fullname);
			ioEntry["nodeAddress"].Value = GetIntString(axis.CanID.Fullname);
			ioEntry["operatingMode"].Value = "7";
			ioEntry["positionMode"].Value = "1";
			// NOTE: time delay is skipped
			
			// trace word is skipped
			ioEntry["traceWord"].Value = "0";

			// position limits are skipped, because must be calculated by MOTION_POSITION_LIMIT_LOWER/UPPER
			
			// position unit is default, because the user must use calculation in MC application
			double positionResolution = 0.0d;
			double velFactor = 0.0d;
			double accFactor = 0.0d;
			
			// comment contains the controller type identifier, gear ratio internal numerator and denominator, external node numerator and denominator, feed factor
			StringBuilder ioPositionScalingComment = new StringBuilder();
			// With no matching case the three factors stay 0, the scaling factor becomes 0 (or NaN
			// if the feed factor is also 0), and the comment starts with a comma.
			switch (axis.ControllerType.GetValue(ServiceProvider))
			{
				case Constants.Enums.ControllerType.PAS:
					positionResolution = 65536.0d;
					velFactor = 4096.0d;
					accFactor = 256.0d;
					ioPositionScalingComment.Append("CMMP-AS");
					break;
				case Constants.Enums.ControllerType.SAS:
					positionResolution = 65536.0d;
					velFactor = 1;
					accFactor = 256.0d;
					ioPositionScalingComment.Append("CMMS-AS");
					break;
				case Constants.Enums.ControllerType.SST:
					positionResolution = 65536.0d;
					velFactor = 1;
					accFactor = 256.0d;
					ioPositionScalingComment.Append("CMMS-ST");
					break;
			}

			// The ratios are computed in double so that integer division does not truncate. For
			// example, 3:2 gives 1.5.
			double gearRatioInternal = ((double)axis.GearRatioInternal.Numerator.GetValue(ServiceProvider)) / ((double)axis.GearRatioInternal.Denominator.GetValue(ServiceProvider));
			double gearRatioExternal = ((double)axis.GearRatioExternal.Numerator.GetValue(ServiceProvider)) / ((double)axis.GearRatioExternal.Denominator.GetValue(ServiceProvider));
			double feedFactor = axis.FeedFactor.GetValue(ServiceProvider);
			
			ioPositionScalingComment.Append(",");
			// These appends produce exactly the four comma-separated fields the reader splits,
			// with ratios as "num:den" in invariant culture.
			ioPositionScalingComment.AppendFormat(CultureInfo.InvariantCulture, "{0}:{1}", axis.GearRatioInternal.Numerator.GetValue(ServiceProvider), axis.GearRatioInternal.Denominator.GetValue(ServiceProvider));
			ioPositionScalingComment.Append(",");
			ioPositionScalingComment.AppendFormat(CultureInfo.InvariantCulture, "{0}:{1}", axis.GearRatioExternal.Numerator.GetValue(ServiceProvider), axis.GearRatioExternal.Denominator.GetValue(ServiceProvider));
			ioPositionScalingComment.Append(",");
			ioPositionScalingComment.Append(axis.FeedFactor.GetValue(ServiceProvider).ToString(System.Globalization.CultureInfo.InvariantCulture));
			
			// Worked example: internal 3:1, external 1:1, resolution 65536 and feed 10 give 3 × 1
			// × 65536 / 10 = 19660.8.
			double ioPositionScalingFactor = gearRatioInternal * gearRatioExternal * positionResolution / feedFactor;
			
			// The comment is what the reader parses to rebuild the axis. The numeric value itself
			// is never read back.
			ioEntry["posUnitsToIncrements"].Comment = ioPositionScalingComment.ToString();
			ioEntry["posUnitsToIncrements"].Value = ioPositionScalingFactor.ToString(System.Globalization.CultureInfo.InvariantCulture);
			ioEntry["positionResolution"].Value = positionResolution.ToString(System.Globalization.CultureInfo.InvariantCulture);
			ioEntry["velUnitConversionFactor"].Value = velFactor.ToString(System.Globalization.CultureInfo.InvariantCulture);
			ioEntry["accUnitConversionFactor"].Value = accFactor.ToString(System.Globalization.CultureInfo.InvariantCulture);
			ioEntry["posUnitConversionFactor"].Value = "1";
		}
	}
}
