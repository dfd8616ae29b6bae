using System;
using System.Text.RegularExpressions;
using System.Globalization;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Logging;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Types;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	public class MotionConfig: ConfigFile
	{

		private Regex axisHeaderExpression = new Regex(@"^MC\.(KINEMATIC|TRIPOD):0\.Joint:(?<AxisNumber>\d{1,2})$", RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);
		
		/// <summary>
		/// c'tor
		/// </summary>
		/// <param name="serviceProvider"></param>
		public MotionConfig(IEditorServiceProvider serviceProvider) : base(serviceProvider, @"application\control\config\Motion.cfg")
		{
		}

		protected override void ReadConfigurationInternal()
		{
			IConfigurationSection dosSection;

			// try to read tripod section
			if (Configuration.ContainsSection("MC.TRIPOD:0"))
			{
				dosSection = Configuration["MC.TRIPOD:0"];
			}
			else
			{
				dosSection = Configuration["MC.KINEMATIC:0"];
			}

			// Handling Name
			Params.Cmxr.Handling.HandlingName.SetValue(ServiceProvider, QuotedStringToString(dosSection["name"].Value));

			# region Handling and Robot Type
			/*
			 * Parameter name=robotTypName 
			 * ---------------------------
			 * <Wert> kann b.z. einer dieser Types sein:
			 * Modi == "T2-T2W-T4-T5B1"   optional "R1" fuer ACopy:  dann: <Robot-Type>= -DummyRobot RT=100
			 * Modi == "T5B1":            <Robot-Type>="AXYPlane" RT=200
			 * Modi == "T2-T2W-T4-CM-QH": In diesem Fall dtask generiert den Robot-Type <Robot-Type>="CA-XZ-Plane" bzw. "CA-YZ-Plane" RT=300
			 * Modi == "T10-T18-T20":     In diesem Fall dtask generiert den Robot-Type <Robot-Type>="A-XYZcube" RT=400
			 * 
			 * Parameter comment=robotTypName <comment>("XY" or "XZ" or "YZ" or "Cube")
			 * ---------------------------
			 * used for modes T2.xx:
			 */
			switch (QuotedStringToString(dosSection["robotTypName"].Value))
			{
				case "Tripod":
					Params.Cmxr.Handling.HandlingType.SetValue(ServiceProvider, Enums.HandlingType.Tripod);
					break;
				case "DummyRobot":
					Params.Cmxr.Handling.HandlingType.SetValue(ServiceProvider, Enums.HandlingType.Interpolated);
					break;
				default:
					switch (dosSection["robotTypName"].Comment)
					{
						case "XY":
							Params.Cmxr.Handling.HandlingType.SetValue(ServiceProvider, Enums.HandlingType.TwoAxesPlaneXY);
							break;
						case "XZ":
							Params.Cmxr.Handling.HandlingType.SetValue(ServiceProvider, Enums.HandlingType.TwoAxesLinesXZ);
							break;
						case "YZ":
							Params.Cmxr.Handling.HandlingType.SetValue(ServiceProvider, Enums.HandlingType.TwoAxesLinesYZ);
							break;
						case "Cube":
							Params.Cmxr.Handling.HandlingType.SetValue(ServiceProvider, Enums.HandlingType.ThreeAxesCube);
							break;
						default:
							throw new ConfigFileException(FileName);
					}
					break;
			}
			#endregion


			#region Parameter nrOfBaseJoints, nrOfWristJoints, nrOfAuxJoints
			/*
			 * Parameter
			 * ---------
			 * <nrOfBaseJoints> = Anzahl der Axen zur Basisbewegung [number]
			 * <nrOfWristJoints> = Anzahl der Axen zur Fuehrung [number]
			 * <nrOfAuxJoints> = Anzahl der Axen zum Transport oder zur Positionierung, optionale Achsen bzw. Zusatzachsen [number]
			 */
			int nrOfBaseJoints = StringToInt(dosSection["nrOfBaseJoints"].Value);
			int nrOfWristJoints = StringToInt(dosSection["nrOfWristJoints"].Value);
			int nrOfAuxJoints = StringToInt(dosSection["nrOfAuxJoints"].Value);

			Params.Cmxr.Handling.KinematicAxesCount.SetValue(ServiceProvider, (uint)nrOfBaseJoints);
			Params.Cmxr.Handling.WristAxesCount.SetValue(ServiceProvider, (uint)nrOfWristJoints);
			Params.Cmxr.Handling.AuxiliaryAxesCount.SetValue(ServiceProvider, (uint)nrOfAuxJoints);
			#endregion

			#region reduced speed settings
			// reducedCartVelo
			Params.Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Value.SetValue(ServiceProvider, StringToDouble(dosSection["reducedCartVelo"].Value));

			// reducedTurnVelo
			Params.Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed.Value.SetValue(ServiceProvider, StringToDouble(dosSection["reducedTurnVelo"].Value));
			#endregion

			#region axis specific
			int currentAxis = 0;
			Match[] axisMatches = this.Configuration.GetAllMatchingSections(axisHeaderExpression);

			foreach(Match axisMatch in axisMatches) 
			{ 
				IConfigurationSection currentAxisSection = this.Configuration[axisMatch.Value];
				
				TypeAxisParameters currentAxisParams = null;
				TypeDHParameters currentDHParams = null;
				
				if (currentAxis < nrOfBaseJoints)
				{
					currentAxisParams = Params.Cmxr.AxisLink.MainAxes[currentAxis];
					currentDHParams = Params.Cmxr.Transformations.DH.MainAxes[currentAxis];
				}
				else if (currentAxis < nrOfBaseJoints + nrOfWristJoints)
				{
					currentAxisParams = Params.Cmxr.AxisLink.WristAxes[currentAxis - nrOfBaseJoints];
					currentDHParams = Params.Cmxr.Transformations.DH.WristAxes[currentAxis - nrOfBaseJoints];
				}
				else if (currentAxis < nrOfBaseJoints + nrOfWristJoints + nrOfAuxJoints)
				{
					currentAxisParams = Params.Cmxr.AxisLink.AuxiliaryAxes[currentAxis - nrOfBaseJoints - nrOfWristJoints];
				}
				else 
				{
					throw new ConfigFileException(FileName);
				}

				/* Parameter
				 * ---------
				 * <Pos-Min> = untere Verfahrgrenze der Achse [m or rad]
				 * <Pos-Max> = obere Verfahrgrenze der Achse [m or rad]
				 * <Velo-Max> = maximal zu verwendende Achsgeschwindigkeit   
				 * <Acc-Max> = maximal zu verwendende Achsbeschleunigung    
				 * <Decc-Max> = maximal zu verwendende Achsverzögerung (aktuell, Stand 13.02.2007, nicht verwendet) ==> Acc-Max ("<Decc-Max>" "<Acc-Max>")      
				 * <Jerk-Max> = maximal zu verwendetende Achsruck   
				 */
				currentAxisParams.PositionMinimum.SetValue(ServiceProvider, StringToDouble(currentAxisSection["minPos"].Value));
				currentAxisParams.PositionMaximum.SetValue(ServiceProvider, StringToDouble(currentAxisSection["maxPos"].Value));
				currentAxisParams.VelocityMaximum.SetValue(ServiceProvider, StringToDouble(currentAxisSection["maxVelo"].Value));
				currentAxisParams.AccelerationMaximum.SetValue(ServiceProvider, StringToDouble(currentAxisSection["maxAcce"].Value));
				currentAxisParams.JerkMaximum.SetValue(ServiceProvider, StringToDouble(currentAxisSection["maxJerk"].Value));

				/* Parameter
				 * ---------
				 * <reducedVelo>: Geschwindigkeit wenn Freigabe Kontakt = OFF
				 */
				currentAxisParams.ReducedVelocity.SetValue(ServiceProvider, StringToDouble(currentAxisSection["reducedVelo"].Value));
				
				/* Parameter
				 * ---------
				 * <jointTypName>: ROT or LIN
				 */
				if (QuotedStringToString(currentAxisSection["jointTypName"].Value) == "LIN")
					currentAxisParams.AxisType.SetValue(ServiceProvider, Enums.AxisType.LIN);
				else
					currentAxisParams.AxisType.SetValue(ServiceProvider, Enums.AxisType.ROT);

				/* Description for Config Section MC.KINEMATICS Schnittstellen (nach Updates CMXR P24)
				 * 
				 * - displacementAlongX:
				 * - rotationAroundX:
				 * - displacementAlongZ:
				 * - rotationAroundZ:
				 */

				if (currentDHParams != null && Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider) != Enums.HandlingType.Tripod)
				{
					currentDHParams.XOffset.SetValue(ServiceProvider, StringToDouble(currentAxisSection["displacementAlongX"].Value));
					currentDHParams.XAngle.SetValue(ServiceProvider, StringToDouble(currentAxisSection["rotationAroundX"].Value));
					currentDHParams.ZOffset.SetValue(ServiceProvider, StringToDouble(currentAxisSection["displacementAlongZ"].Value));
					currentDHParams.ZAngle.SetValue(ServiceProvider, StringToDouble(currentAxisSection["rotationAroundZ"].Value));
				}

				currentAxis++;
			}
			#endregion
		}

		protected override void WriteConfigurationInternal()
		{
			/*
			 * Parameter name=robotTypName 
			 * ---------------------------
			 * <Wert> kann b.z. einer dieser Types sein:
			 * Modi == "T2-T2W-T4-T5B1"   optional "R1" fuer ACopy:  dann: <Robot-Type>= -DummyRobot RT=100
			 * Modi == "T5B1": <Robot-Type>= "AXYPlane" RT=200
			 * Modi == "T2-T2W-T4-CM-QH": In diesem Fall dtask generiert den Robot-Type <Robot-Type>= "CA-XZ-Plane" bzw. "CA-YZ-Plane" RT=300
			 * Modi == "T10-T18-T20":    In diesem Fall dtask generiert den Robot-Type <Robot-Type>= "A-XYZcube" RT=400
			 * 
			 * Parameter comment=robotTypName <comment>(= "XY" or "XZ" or "YZ" or "Cube")
			 * ---------------------------
			 * used for modes T2.xx:
			 */
			int nrOfBaseJoints = (int)Params.Cmxr.Handling.KinematicAxesCount.GetValue(ServiceProvider);
			int nrOfWristJoints = (int)Params.Cmxr.Handling.WristAxesCount.GetValue(ServiceProvider);
			int nrOfAuxJoints = (int)Params.Cmxr.Handling.AuxiliaryAxesCount.GetValue(ServiceProvider);
			Enums.HandlingType handling = Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider);

			IConfigurationSection dosSection = handling == Enums.HandlingType.Tripod ? Configuration.CreateSection("MC.TRIPOD:0") : Configuration.CreateSection("MC.KINEMATIC:0");

			// Handling
			dosSection["name"].Value = GetQuotedString(Params.Cmxr.Handling.HandlingName.Fullname);
			
			// Robot Type
			switch (handling)
			{
				case Enums.HandlingType.Tripod:
					dosSection["robotTypName"].Value = "\"Tripod\"";
					break;
				case Enums.HandlingType.Interpolated:
					dosSection["robotTypName"].Value = "\"DummyRobot\"";
					break;
				default:
					dosSection["robotTypName"].Value = "\"CartGeneral\"";

					switch (handling)
					{
						case Enums.HandlingType.TwoAxesPlaneXY:
							dosSection["robotTypName"].Comment = "XY";
							break;
						case Enums.HandlingType.TwoAxesLinesXZ:
							dosSection["robotTypName"].Comment = "XZ";
							break;
						case Enums.HandlingType.TwoAxesLinesYZ:
							dosSection["robotTypName"].Comment = "YZ";
							break;
						case Enums.HandlingType.ThreeAxesCube:
							dosSection["robotTypName"].Comment = "Cube";
							break;
					}
					break;
			}

			/*
			 * Parameter
			 * ---------
			 * ## lookAheadTime_s    : have at least 0.3 s for path-dependency and joint-position-checks to do their job
			 * ## preTriggerTime_s    : Dynamic preview of whole trajectory generator for corner rounding (CR). Computing-time intensive.
			 * # hasJointsPosCheck    : checks for nasty movements in only one joint inbetween neighbouring trajectory points.
			 */
			dosSection["lookAheadTime_s"].Value = "0.6";
			dosSection["preTriggerTime_s"].Value = "0.0";
			dosSection["hasJointsPosCheck"].Value = "1"; // Was 0 in older SR builds.  Now been set to 1 because of high runtime impact in older SR versions.
			dosSection["singleJointLimMaxDeviation"].Value = "50.0";
			dosSection["hasPathSpeedLimiterForw"].Value = "1"; // This is a 'forward-profile' PIPE 742 for full Eauo-Presetting
			
			/*
			 * Parameter
			 * ---------
			 * <nrOfBaseJoints> = Anzahl der Axen zur Basisbewegung [number]
			 * <nrOfWristJoints> = Anzahl der Axen zur Fuehrung [number]
			 * <nrOfAuxJoints> = Anzahl der Axen zum Transport oder zur Positionierung, optionale Achsen bzw. Zusatzachsen [number]
			 */
			dosSection["nrOfBaseJoints"].Value = nrOfBaseJoints.ToString(CultureInfo.InvariantCulture);
			dosSection["nrOfWristJoints"].Value = nrOfWristJoints.ToString(CultureInfo.InvariantCulture);
			dosSection["nrOfAuxJoints"].Value = nrOfAuxJoints.ToString(CultureInfo.InvariantCulture);

			dosSection["reducedCartVelo"].Value = GetDoubleString(Params.Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Value.Fullname);
			dosSection["reducedTurnVelo"].Value = GetDoubleString(Params.Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed.Value.Fullname);
			
			int currentAxis = 0;
			int currentDHAxis = 0;

			// Base joints
			foreach (TypeAxisParameters axisParameters in Params.Cmxr.AxisLink.MainAxes.GetEnumerator(ServiceProvider))
			{
				WriteAxisLink(axisParameters, currentAxis++, Params.Cmxr.Transformations.DH.MainAxes[currentDHAxis++]);
			}

			currentDHAxis = 0;

			// Wrist joints
			foreach (TypeAxisParameters axisParameters in Params.Cmxr.AxisLink.WristAxes.GetEnumerator(ServiceProvider))
			{
				WriteAxisLink(axisParameters, currentAxis++, Params.Cmxr.Transformations.DH.WristAxes[currentDHAxis++]);
			}

			// Aux joints
			foreach (TypeAxisParameters axisParameters in Params.Cmxr.AxisLink.AuxiliaryAxes.GetEnumerator(ServiceProvider))
			{
				WriteAxisLink(axisParameters, currentAxis++, null);
			}

			IConfigurationSection dhSection = Configuration[dosSection.Name + ".BaseDHParam"];
			dhSection["displacementAlongX"].Value = "0.0";
			dhSection["rotationAroundX"].Value = "0.0";
			dhSection["displacementAlongZ"].Value = "0.0";
			dhSection["rotationAroundZ"].Value = "0.0";

			if (handling == Enums.HandlingType.Tripod)
			{
				IConfigurationSection tripodOptionsSection = Configuration["MC.TRIPOD:0.Optimization"];
				tripodOptionsSection["doJerkCalc"].Value = "1";
				tripodOptionsSection["doSampleCopy"].Value = "1";
			}
		}

		private void WriteAxisLink(TypeAxisParameters axis, int axisNumber, TypeDHParameters dhParameter)
		{
			Enums.HandlingType handling = Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider);
			IConfigurationSection axisSection;

			// Common
			if (handling != Enums.HandlingType.Tripod)
			{
				axisSection = Configuration.CreateSection(String.Format(CultureInfo.InvariantCulture, "MC.KINEMATIC:0.Joint:{0}", axisNumber));
			}
			else
			{
				axisSection = Configuration.CreateSection(String.Format(CultureInfo.InvariantCulture, "MC.TRIPOD:0.Joint:{0}", axisNumber));
			}

			axisSection["minPos"].Value = GetDoubleString(axis.PositionMinimum.Fullname);
			axisSection["maxPos"].Value = GetDoubleString(axis.PositionMaximum.Fullname);
			axisSection["maxVelo"].Value = GetDoubleString(axis.VelocityMaximum.Fullname);
			axisSection["maxAcce"].Value = GetDoubleString(axis.AccelerationMaximum.Fullname);
			axisSection["maxDece"].Value = GetDoubleString(axis.AccelerationMaximum.Fullname);
			axisSection["maxJerk"].Value = GetDoubleString(axis.JerkMaximum.Fullname);
			axisSection["reducedVelo"].Value = GetDoubleString(axis.ReducedVelocity.Fullname);
			
			switch(axis.AxisType.GetValue(ServiceProvider))
			{
				case Enums.AxisType.ROT:
					axisSection["jointTypName"].Value = "\"ROT\"";
					break;
				case Enums.AxisType.LIN:
				default:
					axisSection["jointTypName"].Value = "\"LIN\"";
					break;
			}

			/*
			 * Description for Config Section MC.KINEMATICS Schnittstellen (nach Updates CMXR P24)
			 * 
			 * - displacementAlongX:
			 * - rotationAroundX:
			 * - displacementAlongZ:
			 * - rotationAroundZ:
			 */
			if (dhParameter != null && Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider) != Enums.HandlingType.Tripod)
			{
				axisSection["displacementAlongX"].Value = GetDoubleString(dhParameter.XOffset.Fullname);
				axisSection["rotationAroundX"].Value = GetDoubleString(dhParameter.XAngle.Fullname);
				axisSection["displacementAlongZ"].Value = GetDoubleString(dhParameter.ZOffset.Fullname);
				axisSection["rotationAroundZ"].Value = GetDoubleString(dhParameter.ZAngle.Fullname);
			}
        }

    }
}
