/*
 * Reads and writes the controller's motion configuration, mapping its kinematic section and
 * per-joint sections to and from the handling and axis parameters in Params. Reading picks the
 * tripod or general kinematic section and decodes the handling type from the robotTypName value
 * and, for Cartesian kinematics, from a comma-separated comment on that entry. It then fills main,
 * wrist and auxiliary axes in turn from the joint sections. Writing rebuilds the same sections
 * from Params, putting type, size and orientation in that comment in the positions the reader
 * splits out, and adds fixed limiter, base and optimisation values. Any token or comment position
 * changed in one direction needs the same change in the other.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    public class MotionConfig : ConfigFile
    {
        /// <summary>
        /// Matches whole joint section names such as MC.KINEMATIC:0.Joint:3 or
        /// MC.TRIPOD:0.Joint:12, with one or two digits; ExplicitCapture leaves AxisNumber as the
        /// only captured group.
        /// </summary>
        readonly Regex axisHeaderExpression = new Regex(@"^MC\.(KINEMATIC|TRIPOD):0\.Joint:(?<AxisNumber>\d{1,2})$", RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.Singleline);

        public MotionConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, @"application\control\config\Motion.cfg")
        {
        }

        /// <summary>
        /// The kinematic section is read first because its joint counts decide which axis list each
        /// joint section fills. A handling type the code cannot decode ends in ConfigFileException.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
            // The tripod section takes precedence when present, mirroring the writer, which
            // creates MC.TRIPOD:0 only for the Tripod handling type.
            IConfigurationSection kinematic = (Configuration.ContainsSection("MC.TRIPOD:0")) ? Configuration["MC.TRIPOD:0"] : Configuration["MC.KINEMATIC:0"];

            Params.Cmxr.Handling.HandlingName.Value = QuotedStringToString(kinematic["name"].Value);

            string[] comment;


            // Change events for the tripod size stay suspended while the handling type and size
            // are set together, so listeners don't react to a half-updated pair. An exception
            // from the comment parsing below resumes them before it propagates.
            Params.Cmxr.Handling.TripodSize.SuspendValueChangedEvent();

            // The unquoted value chooses between three paths: Tripod and DummyRobot are decided by
            // the value alone, and every other value is decoded from the entry's comment.
            string handlingTypeString = QuotedStringToString(kinematic["robotTypName"].Value);
            switch (handlingTypeString)
            {
                case "Tripod":
                    Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.Tripod;
					if (kinematic["robotTypName"] != null)
					{
						// The size is matched exactly and case-sensitively against the writer's
						// tokens. The writer's "Userdefined" and any unknown text both fall to
						// Userdefined.
						switch(kinematic["robotTypName"].Comment)
						{
							case "EXPT45":
								Params.Cmxr.Handling.TripodSize.Value = CMXRC2VarsT.TripodSizeEnum.expt45;
								break;
							case "EXPT70":
								Params.Cmxr.Handling.TripodSize.Value = CMXRC2VarsT.TripodSizeEnum.expt70;
								break;
							case "EXPT95":
								Params.Cmxr.Handling.TripodSize.Value = CMXRC2VarsT.TripodSizeEnum.expt95;
								break;
							case "EXPT120":
								Params.Cmxr.Handling.TripodSize.Value = CMXRC2VarsT.TripodSizeEnum.expt120;
								break;
							default:
								Params.Cmxr.Handling.TripodSize.Value = CMXRC2VarsT.TripodSizeEnum.Userdefined;
								break;
						}
					}
					else
					{
						Params.Cmxr.Handling.TripodSize.Value = CMXRC2VarsT.TripodSizeEnum.Userdefined;
					}
                    break;
                // Only the handling type is set here; the tripod size keeps whatever value it had.
                case "DummyRobot":
                    Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.Interpolated;
                    break;
				default:
					try
					{
						// The comment holds type, size and orientation as comma-separated items
						// with no trimming. For example "HGantryWoZ,EXCH40,HorizontalOrientation"
						// gives type item "HGantryWoZ", size "EXCH40" and a horizontal
						// orientation.
						comment = kinematic["robotTypName"].Comment.Split(',');
						handlingTypeString = comment[0];

						switch (handlingTypeString)
						{
							case "XY":
								Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.TwoAxesPlaneXY;
								break;
							case "XZ":
								Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.TwoAxesLinesXZ;
								break;
							case "YZ":
								Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.TwoAxesLinesYZ;
								break;
							case "Cube":
								Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.ThreeAxesCube;
								break;
							case "HGantryWoZ":
								Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.HgantryWithoutZAxis;
								SetKinematicSizeAndOrientationFromComment(kinematic, comment);
								break;
							case "HGantryWithZ":
								Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.HgantryWithZAxis;
								SetKinematicSizeAndOrientationFromComment(kinematic, comment);
								break;
							case "TGantry":
								Params.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.Tgantry;
								SetKinematicSizeFromComment(comment);
								break;
							// An unknown type token is rejected here, and the catch below replaces
							// it with a fresh ConfigFileException.
							default:
								throw new ConfigFileException(FileName);
						}
					}
					catch (System.Exception)
					{
						Params.Cmxr.Handling.TripodSize.ResumeValueChangedEvents();
						throw new ConfigFileException(FileName);
					}
                    break;
            }

            // Reached on every path that did not throw, so each suspension above is matched by
            // exactly one resume.
            Params.Cmxr.Handling.TripodSize.ResumeValueChangedEvents();

            // The counts are cast to uint unchecked, so a negative number in the file would turn
            // into a very large count.
            int nrOfBaseJoints = StringToInt(kinematic["nrOfBaseJoints"].Value);
            int nrOfWristJoints = StringToInt(kinematic["nrOfWristJoints"].Value);
            int nrOfAuxJoints = StringToInt(kinematic["nrOfAuxJoints"].Value);

            Params.Cmxr.Handling.KinematicAxesCount.Value = (uint)nrOfBaseJoints;
            Params.Cmxr.Handling.WristAxesCount.Value = (uint)nrOfWristJoints;
            Params.Cmxr.Handling.AuxiliaryAxesCount.Value = (uint)nrOfAuxJoints;


            // The reduced Cartesian speed is read only for non-interpolated handling, matching the
            // writer, which omits that entry for DummyRobot.
            if (Params.Cmxr.Handling.HandlingType.Value != CMXRC2VarsT.HandlingTypeEnum.Interpolated)
            {
                Params.Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Value.Value =
                    StringToDouble(kinematic["reducedCartVelo"].Value);
            }

            int axisCounter = 0;
            // Joints are assigned in the order the matches are returned, not by their AxisNumber.
            // The first nrOfBaseJoints matches go to the main axes, then the wrist axes, then the
            // auxiliary axes.
            Match[] jointMatches = Configuration.GetAllMatchingSections(axisHeaderExpression);
            foreach (Match jointMatch in jointMatches)
            {
                IConfigurationSection axis = Configuration[jointMatch.Value];
                CMXRC2VarsT.ITypeAxisParametersT axisPar;
                // With 3 base, 1 wrist and 2 auxiliary joints, counters 0 to 2 fill main axes 0 to
                // 2, counter 3 fills wrist axis 0, and 4 and 5 fill auxiliary axes 0 and 1.
                if (axisCounter < nrOfBaseJoints)
                {
                    axisPar = Params.Cmxr.AxisLink.MainAxes[axisCounter];
                }
                else if (axisCounter < (nrOfBaseJoints + nrOfWristJoints))
                {
                    axisPar = Params.Cmxr.AxisLink.WristAxes[axisCounter - nrOfBaseJoints];
                }
                else if (axisCounter < (nrOfBaseJoints + nrOfWristJoints + nrOfAuxJoints))
                {
                    axisPar = Params.Cmxr.AxisLink.AuxiliaryAxes[axisCounter - nrOfBaseJoints - nrOfWristJoints];
                }
                else
                {
                    // More joint sections than the three counts add up to make the file invalid.
                    throw new ConfigFileException(FileName);
                }

                axisPar.PositionMinimum.Value = StringToDouble(axis["minPos"].Value);
                axisPar.PositionMaximum.Value = StringToDouble(axis["maxPos"].Value);
                axisPar.VelocityMaximum.Value = StringToDouble(axis["maxVelo"].Value);
                axisPar.AccelerationMaximum.Value = StringToDouble(axis["maxAcce"].Value);
                axisPar.JerkMaximum.Value = StringToDouble(axis["maxJerk"].Value);
                axisPar.ReducedVelocity.Value = StringToDouble(axis["reducedVelo"].Value);


                string jointTypName = QuotedStringToString(axis["jointTypName"].Value);

                // Only an exact "LIN" gives a linear axis; any other joint type name, including an
                // empty one, is read as rotary.
                if (jointTypName == "LIN")
                {
                    axisPar.AxisType.Value = CMXRC2VarsT.AxisTypeEnum.LIN;
                }
                else
                {
                    axisPar.AxisType.Value = CMXRC2VarsT.AxisTypeEnum.ROT;
                }
                axisCounter++;
            }
        }

        /// <summary>
        /// Reads the T-gantry size from comment item 1. An unknown token gives invalid; a missing
        /// item throws, which the caller turns into ConfigFileException.
        /// </summary>
        private void SetKinematicSizeFromComment(string[] comment)
        {

            switch (comment[1])
            {
                case "EXCT15":
                    Params.Cmxr.Handling.KinematicSizeExct.Value = CMXRC2VarsT.KinematicSizeExctEnum.exct15;
                    break;
                case "EXCT30":
                    Params.Cmxr.Handling.KinematicSizeExct.Value = CMXRC2VarsT.KinematicSizeExctEnum.exct30;
                    break;
                case "EXCT100":
                    Params.Cmxr.Handling.KinematicSizeExct.Value = CMXRC2VarsT.KinematicSizeExctEnum.exct100;
                    break;
                default:
                    Params.Cmxr.Handling.KinematicSizeExct.Value = CMXRC2VarsT.KinematicSizeExctEnum.invalid;
                    break;
            }
        }

        /// <summary>
        /// Reads the H-gantry size from comment item 1 and the orientation from item 2. The
        /// kinematicSection parameter is not used by this body.
        /// </summary>
        private void SetKinematicSizeAndOrientationFromComment(IConfigurationSection kinematicSection, string[] comment)
        {

            switch (comment[1])
            {
                case "EXCH40":
                    Params.Cmxr.Handling.KinematicSizeExch.Value = CMXRC2VarsT.KinematicSizeExchEnum.exch40;
                    break;
                case "EXCH60":
                    Params.Cmxr.Handling.KinematicSizeExch.Value = CMXRC2VarsT.KinematicSizeExchEnum.exch60;
                    break;
                default:
                    Params.Cmxr.Handling.KinematicSizeExch.Value = CMXRC2VarsT.KinematicSizeExchEnum.invalid;
                    break;
            }

            // The prefix test accepts the writer's "HorizontalOrientation" and
            // "VerticalOrientation". Text starting with neither leaves the orientation flag
            // unchanged.
            if (comment[2].StartsWith("Horizontal"))
            {
                Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value = true;
            }
            if (comment[2].StartsWith("Vertical"))
            {
                Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value = false;
            }
        }


        /// <summary>
        /// Builds the file from the current Params: the kinematic section, the path speed limiter,
        /// one joint section per axis, the base DH values and, for a tripod, its optimisation
        /// entries.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            // The uint counts are cast to int, and all numbers are written with the invariant
            // culture so the decimal format does not depend on the machine's locale.
            int NumberBaseJoints = (int)this.Params.Cmxr.Handling.KinematicAxesCount.Value;
            int NumberWristJoints = (int)this.Params.Cmxr.Handling.WristAxesCount.Value;
            int NumberAuxJoints = (int)this.Params.Cmxr.Handling.AuxiliaryAxesCount.Value;
            CMXRC2VarsT.HandlingTypeEnum handlingType = Params.Cmxr.Handling.HandlingType.Value;
            CMXRC2VarsT.TripodSizeEnum tripodSize = Params.Cmxr.Handling.TripodSize.Value;
            CMXRC2VarsT.KinematicSizeExchEnum kinematicSizeExch = Params.Cmxr.Handling.KinematicSizeExch.Value;
            CMXRC2VarsT.KinematicSizeExctEnum kinematicSizeExct = Params.Cmxr.Handling.KinematicSizeExct.Value;
            bool kinematicOrientationIsHorizontal = Params.Cmxr.Handling.KinematicOrientationIsHorizontal.Value;


            // The section name follows the handling type, and the reader uses it to tell tripod
            // from other kinematics.
            IConfigurationSection kinematicSection =
                (handlingType == CMXRC2VarsT.HandlingTypeEnum.Tripod) ? this.Configuration.CreateSection("MC.TRIPOD:0") : this.Configuration.CreateSection("MC.KINEMATIC:0");

            kinematicSection["name"].Value = GetQuotedString(Params.Cmxr.Handling.HandlingName);

            switch (handlingType)
            {
                case CMXRC2VarsT.HandlingTypeEnum.Tripod:
                    kinematicSection["robotTypName"].Value = "\"Tripod\"";
					switch (tripodSize)
					{
						case CMXRC2VarsT.TripodSizeEnum.expt45:
							kinematicSection["robotTypName"].Comment = "EXPT45";
							break;
						case CMXRC2VarsT.TripodSizeEnum.expt70:
							kinematicSection["robotTypName"].Comment = "EXPT70";
							break; 
						case CMXRC2VarsT.TripodSizeEnum.expt95:
							kinematicSection["robotTypName"].Comment = "EXPT95";
							break;
						case CMXRC2VarsT.TripodSizeEnum.expt120:
							kinematicSection["robotTypName"].Comment = "EXPT120";
							break;
			            case CMXRC2VarsT.TripodSizeEnum.Userdefined:
				            kinematicSection["robotTypName"].Comment = "Userdefined";
				            break;
					}
					break;
                case CMXRC2VarsT.HandlingTypeEnum.Interpolated:
                    kinematicSection["robotTypName"].Value = "\"DummyRobot\"";
                    break;
                // Every Cartesian type shares the value "CartGeneral"; the comment alone tells
                // them apart, with size and orientation items appended by the helpers.
                default:
                    kinematicSection["robotTypName"].Value = "\"CartGeneral\"";
					switch (handlingType)
					{
						case CMXRC2VarsT.HandlingTypeEnum.TwoAxesPlaneXY:
							kinematicSection["robotTypName"].Comment = "XY";
							break;
						case CMXRC2VarsT.HandlingTypeEnum.TwoAxesLinesXZ:
							kinematicSection["robotTypName"].Comment = "XZ";
							break;
						case CMXRC2VarsT.HandlingTypeEnum.TwoAxesLinesYZ:
							kinematicSection["robotTypName"].Comment = "YZ";
							break;
						case CMXRC2VarsT.HandlingTypeEnum.ThreeAxesCube:
							kinematicSection["robotTypName"].Comment = "Cube";
							break;
						case CMXRC2VarsT.HandlingTypeEnum.HgantryWithoutZAxis:
							kinematicSection["robotTypName"].Comment = "HGantryWoZ";
							AddHGantryComment(kinematicSizeExch, kinematicSection, kinematicOrientationIsHorizontal);
							break;
						case CMXRC2VarsT.HandlingTypeEnum.HgantryWithZAxis:
							kinematicSection["robotTypName"].Comment = "HGantryWithZ";
							AddHGantryComment(kinematicSizeExch, kinematicSection, kinematicOrientationIsHorizontal);
							break;
						case CMXRC2VarsT.HandlingTypeEnum.Tgantry:
							kinematicSection["robotTypName"].Comment = "TGantry";
							AddTGantryComment(kinematicSizeExct, kinematicSection);
							break;
					}
					break;
            }
            // These entries are written with the same fixed values for every handling type; the
            // reader ignores them.
            kinematicSection["lookAheadTime_s"].Value = "0.6";
            kinematicSection["preTriggerTime_s"].Value = "0.3";
            kinematicSection["hasJointsPosCheck"].Value = "1";
            kinematicSection["singleJointLimMaxDeviation"].Value = "50.0";
            kinematicSection["nrOfBaseJoints"].Value = NumberBaseJoints.ToString(CultureInfo.InvariantCulture);
            kinematicSection["nrOfWristJoints"].Value = NumberWristJoints.ToString(CultureInfo.InvariantCulture);
            kinematicSection["nrOfAuxJoints"].Value = NumberAuxJoints.ToString(CultureInfo.InvariantCulture);

            if (handlingType != CMXRC2VarsT.HandlingTypeEnum.Interpolated)
            {
                kinematicSection["reducedCartVelo"].Value = GetDoubleString(Params.Cmxr.DynamicValues.SetupMode.ReducedCartesianSpeed.Value);
            }

            // The reduced orientation speed is written for every handling type, including
            // DummyRobot.
            kinematicSection["reducedTurnVelo"].Value = GetDoubleString(Params.Cmxr.DynamicValues.SetupMode.ReducedOrientationSpeed.Value);

            //the following parameters will be set if hgantry with z axis (portal kinematic) or hgantry without z axis (gantry kinematic) is selected
            bool isGantryOrPortalKinematic = handlingType == CMXRC2VarsT.HandlingTypeEnum.HgantryWithZAxis || handlingType == CMXRC2VarsT.HandlingTypeEnum.HgantryWithoutZAxis;

            // H-gantry types, with or without a Z axis, use one set of coupling factors; the
            // T-gantry block below differs only in the signs of cop10 and cop11.
            if (isGantryOrPortalKinematic)
            {
                kinematicSection["hasGearTrafo"].Value = "1";
				kinematicSection["cop00"].Value = "-0.5";
				kinematicSection["cop01"].Value = "-0.5";
				kinematicSection["cop10"].Value = "0.5";
				kinematicSection["cop11"].Value = "-0.5";
            }

            //the following parameters will be set if tgantry kinematic is selected
            if (handlingType == CMXRC2VarsT.HandlingTypeEnum.Tgantry)
            {
                kinematicSection["hasGearTrafo"].Value = "1";
                kinematicSection["cop00"].Value = "-0.5";
                kinematicSection["cop01"].Value = "-0.5";
                kinematicSection["cop10"].Value = "-0.5";
                kinematicSection["cop11"].Value = "0.5";

            }

            //if tripod is not selected the following parameters have to be set
            if (handlingType != CMXRC2VarsT.HandlingTypeEnum.Tripod)
            {
                kinematicSection["continuePathDelay_s"].Value = "0.008";
                kinematicSection["singleJointLimVelFactor"].Value = "1.200000";
                kinematicSection["singleJointLimAccFactor"].Value = "1.200000";
            }
            IConfigurationSection pathSpeedLim = Configuration.CreateSection("MC.KINEMATIC:0.Limiter:0");

            pathSpeedLim["name"].Value = "\"PathSpeedLim\"";
            // The limiter type is -1 for either H-gantry type and 1 for all others.
            pathSpeedLim["limiterType"].Value = (isGantryOrPortalKinematic == true ) ? "-1" : "1";
            pathSpeedLim["timeStep_s"].Value = "0.0";
            pathSpeedLim["mainIPDelay_s"].Value = "0.000000";
            pathSpeedLim["limitCartPosVelo"].Value = "1";
            pathSpeedLim["limitCartPosAcce"].Value = "1";
            pathSpeedLim["limitCartOriVelo"].Value = "1";
            pathSpeedLim["limitCartOriAcce"].Value = "1";
            pathSpeedLim["limitDriveVelo"].Value = "1";
            pathSpeedLim["limitDriveAcce"].Value = "1";
            pathSpeedLim["limitDriveTorque"].Value = "0";
            pathSpeedLim["limitReactionForces"].Value = "0";
            pathSpeedLim["exactLimitingForTracking"].Value = "0";
            pathSpeedLim["disableSafeStop"].Value = "1";
            pathSpeedLim["normalQuality"].Value = "0.000000";
            pathSpeedLim["integrationAccuracy"].Value = "0.000000";
            pathSpeedLim["relShortLATimeLimit"].Value = "0.000000";
            pathSpeedLim["shortLATimeQuality"].Value = "0.000000";

            // axisCounter numbers joint sections across all three groups, while kinCounter
            // restarts per group to index the matching DH list. With 3 main and 2 wrist axes, the
            // wrist axes become joints 3 and 4 using DH wrist entries 0 and 1.
            int axisCounter = 0;
            int kinCounter = 0;
            foreach(CMXRC2VarsT.ITypeAxisParametersT axis in Params.Cmxr.AxisLink.MainAxes)
            {
                WriteAxisLink(axis, axisCounter++, Params.Cmxr.Transformations.DH.MainAxes[kinCounter++]);
            }

            kinCounter = 0;
            foreach (CMXRC2VarsT.ITypeAxisParametersT axis in Params.Cmxr.AxisLink.WristAxes)
            {
                WriteAxisLink(axis, axisCounter++, Params.Cmxr.Transformations.DH.WristAxes[kinCounter++]);
            }

			// Auxiliary axes get no DH parameters, so their joint sections carry only limits and
			// joint type.
			foreach (CMXRC2VarsT.ITypeAxisParametersT axis in Params.Cmxr.AxisLink.AuxiliaryAxes)
            {
                WriteAxisLink(axis, axisCounter++, null);
            }

            // The base DH values are written as zeros under the kinematic section chosen above, so
            // a tripod gets MC.TRIPOD:0.BaseDHParam.
            IConfigurationSection baseDh = Configuration[kinematicSection.Name + ".BaseDHParam"];
            baseDh["displacementAlongX"].Value = "0.0";
            baseDh["rotationAroundX"].Value = "0.0";
            baseDh["displacementAlongZ"].Value = "0.0";
            baseDh["rotationAroundZ"].Value = "0.0";

            // The optimisation section is added only for the tripod handling type.
            if (handlingType == CMXRC2VarsT.HandlingTypeEnum.Tripod) 
            {
                IConfigurationSection opt = Configuration["MC.TRIPOD:0.Optimization"];
                opt["doJerkCalc"].Value = "1";
                opt["doSampleCopy"].Value = "1";
            }
        }

        /// <summary>
        /// Appends the T-gantry size as comment item 1. An invalid size appends a placeholder,
        /// which the reader maps back to invalid.
        /// </summary>
        private static void AddTGantryComment(CMXRC2VarsT.KinematicSizeExctEnum kinematicSizeExct, IConfigurationSection kinematicSection)
        {
            switch (kinematicSizeExct)
            {
                case CMXRC2VarsT.KinematicSizeExctEnum.exct15:
                    kinematicSection["robotTypName"].Comment += ",EXCT15";
                    break;
                case CMXRC2VarsT.KinematicSizeExctEnum.exct30:
                    kinematicSection["robotTypName"].Comment += ",EXCT30";
                    break;
                case CMXRC2VarsT.KinematicSizeExctEnum.exct100:
                    kinematicSection["robotTypName"].Comment += ",EXCT100";
                    break;
                default:
                    kinematicSection["robotTypName"].Comment += ",invalid";
                    break;
            }
        }

        /// <summary>
        /// Appends size and then orientation. An invalid size appends a placeholder, so the
        /// orientation stays in item 2, where the reader expects it.
        /// </summary>
        private static void AddHGantryComment(CMXRC2VarsT.KinematicSizeExchEnum kinematicSizeExch, IConfigurationSection kinematicSection, bool isHorizontalOrientation)
        {
            switch (kinematicSizeExch)
            {
                case CMXRC2VarsT.KinematicSizeExchEnum.exch40:
                    kinematicSection["robotTypName"].Comment += ",EXCH40";
                    break;
                case CMXRC2VarsT.KinematicSizeExchEnum.exch60:
                    kinematicSection["robotTypName"].Comment += ",EXCH60";
                    break;
                default:
                    kinematicSection["robotTypName"].Comment += ",invalid";
                    break;
            }

            if (isHorizontalOrientation)
            {
                kinematicSection["robotTypName"].Comment += ",HorizontalOrientation";
            }
            else
            {
                kinematicSection["robotTypName"].Comment += ",VerticalOrientation";
            }

        }

        /// <summary>
        /// Writes one joint section named after the current handling type's kinematic section and
        /// the running joint number. For a tripod, or when no DH parameters are passed, the DH
        /// entries are left out.
        /// </summary>
        private void WriteAxisLink(CMXRC2VarsT.ITypeAxisParametersT axis, int axisNumber, CMXRC2VarsT.ITypeDHParametersT dhParameter)
        {
            CMXRC2VarsT.HandlingTypeEnum handlingType = Params.Cmxr.Handling.HandlingType.Value;
            IConfigurationSection jointSection;

            if (handlingType != CMXRC2VarsT.HandlingTypeEnum.Tripod)
            {
                 jointSection = Configuration.CreateSection(
                    string.Format(CultureInfo.InvariantCulture, @"MC.KINEMATIC:0.Joint:{0}", axisNumber));
            }
            else
            {
                jointSection = Configuration.CreateSection(
                    string.Format(CultureInfo.InvariantCulture, @"MC.TRIPOD:0.Joint:{0}", axisNumber));
            }

            jointSection["minPos"].Value = GetDoubleString(axis.PositionMinimum);
            jointSection["maxPos"].Value = GetDoubleString(axis.PositionMaximum);
            jointSection["maxVelo"].Value = GetDoubleString(axis.VelocityMaximum);
            jointSection["maxAcce"].Value = GetDoubleString(axis.AccelerationMaximum);
            // The deceleration limit is written from the acceleration limit, because only one
            // value is kept per axis and the reader does not read maxDece.
            jointSection["maxDece"].Value = GetDoubleString(axis.AccelerationMaximum);
            jointSection["maxJerk"].Value = GetDoubleString(axis.JerkMaximum);
            jointSection["reducedVelo"].Value = GetDoubleString(axis.ReducedVelocity);

            // Any axis type other than ROT is written as LIN.
            switch (axis.AxisType.Value)
            {
                case CMXRC2VarsT.AxisTypeEnum.LIN:
                default:
                    jointSection["jointTypName"].Value = "\"LIN\"";
                    break;
                case CMXRC2VarsT.AxisTypeEnum.ROT:
                    jointSection["jointTypName"].Value = "\"ROT\"";
                    break;
            }

            //only defined for non tripod
            if ((dhParameter != null) && (Params.Cmxr.Handling.HandlingType.Value != CMXRC2VarsT.HandlingTypeEnum.Tripod))
            {
                jointSection["displacementAlongX"].Value = GetDoubleString(dhParameter.XOffset);
                jointSection["rotationAroundX"].Value = GetDoubleString(dhParameter.XAngle);
                jointSection["displacementAlongZ"].Value = GetDoubleString(dhParameter.ZOffset);
                jointSection["rotationAroundZ"].Value = GetDoubleString(dhParameter.ZAngle);
            }
        }

        /// <summary>
        /// Uses the base formatting and appends ".0" when the value has no fractional part, so a
        /// whole value such as 5 gets a trailing ".0" after the base result.
        /// </summary>
        protected string GetDoubleString(DoubleVar variable)
        {
            string returnStr = base.GetDoubleString(variable);
            // Remainder by 1 is zero only for whole numbers, negative ones included.
            if ((variable.Value % 1) == 0)
            {
                returnStr += ".0";
            }
            return returnStr;
        }
    }
}
