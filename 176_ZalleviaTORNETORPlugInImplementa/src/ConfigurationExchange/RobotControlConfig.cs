/*
 * Moves settings between the RobotControl.cfg file under application\control\config and the
 * editor's parameters reached through the service provider. ReadConfigurationInternal reads named
 * sections and keys and stores them as parameters: the stop deceleration factor, the tripod
 * geometry (only when the handling type is Tripod), and the default, jogging and repositioning
 * limits. WriteConfigurationInternal writes those same keys back and adds fixed values for drives,
 * orientation, overlap, per-axis DRIVE sections, jogging area checking and IO. Joint (Ptp) limits
 * are multiplied by 100 on read and divided by 100 on write. Cartesian and orientation limits are
 * stored unscaled. Read and write use the same section and key names, so a rename must be made in
 * both methods.
 */
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Constants = Zallevia.TORNETOR.PlugInImplementation.CMXR.Helper.Constants.Params;
using Enums = Zallevia.TORNETOR.PlugInImplementation.CMXR.Helper.Constants.Enums;
using Types = Zallevia.TORNETOR.PlugInImplementation.CMXR.Helper.Constants.Types;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Enables access to the robot control configuration file (RobotControl.cfg).
    /// </summary>
    public class RobotControlConfig : ConfigFile
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RobotControlConfig"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        public RobotControlConfig(IEditorServiceProvider serviceProvider)
            : base(serviceProvider, @"application\control\config\RobotControl.cfg")
        {
        }

        #endregion
        #region Configuration

        /// <summary>
        /// Reads the configuration.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
            // [Application.RC.KINEMATIC:0.Dynamic]
            Constants.Cmxr.DynamicValues.StopDecelerationFactor.SetValue(
                ServiceProvider, (uint)StringToInt(
                    Configuration["Application.RC.KINEMATIC:0.Dynamic"]["stopDeceFactor"].Value));

            // [MC.TRIPOD:0.Geometry]
            if (Constants.Cmxr.Handling.HandlingType.GetValue(ServiceProvider) == Enums.HandlingType.Tripod)
            {
                // Tripod geometry keys are built by appending an axis index to a fixed prefix, so
                // the whole section is looked up once and indexed per key.
                IConfigurationSection section = Configuration["MC.TRIPOD:0.Geometry"];
                // Zero-based count of tripod main axes in enumeration order. F, D and P keys use
                // it directly, while LL uses it plus one. For the third axis (i = 2), the keys
                // read are F12, F22, F32, D12, D22, D32, P12, P22, P32 and LL3.
                int i = 0;
                // The order of this enumeration decides which file keys each axis receives.
                // Changing the order here, or only in the matching loop of the writer, would move
                // geometry values between axes.
                foreach (Types.TypeDHParametersTripod axis in Constants.Cmxr.Transformations.Tripod.MainAxes.GetEnumerator(ServiceProvider))
                {
                    // The key comes from string concatenation of the prefix and the index, so the
                    // first axis reads "F10", "F20" and "F30".
                    axis.F1.SetValue(ServiceProvider, StringToDouble(section["F1" + i].Value));
                    axis.F2.SetValue(ServiceProvider, StringToDouble(section["F2" + i].Value));
                    axis.F3.SetValue(ServiceProvider, StringToDouble(section["F3" + i].Value));

                    axis.D1.SetValue(ServiceProvider, StringToDouble(section["D1" + i].Value));
                    axis.D2.SetValue(ServiceProvider, StringToDouble(section["D2" + i].Value));
                    axis.D3.SetValue(ServiceProvider, StringToDouble(section["D3" + i].Value));

                    axis.P1.SetValue(ServiceProvider, StringToDouble(section["P1" + i].Value));
                    axis.P2.SetValue(ServiceProvider, StringToDouble(section["P2" + i].Value));
                    axis.P3.SetValue(ServiceProvider, StringToDouble(section["P3" + i].Value));

                    // LL keys start at 1 rather than 0, so the first axis reads LL1 and the second
                    // LL2.
                    axis.LL.SetValue(ServiceProvider, StringToDouble(section["LL" + (i + 1)].Value));

                    // The index advances only after all ten keys of an axis are read, so every key
                    // of one axis shares the same suffix.
                    i++;
                }
            }

            // [Application.RC.KINEMATIC:0.JointLimits]
            IConfigurationSection jl = Configuration["Application.RC.KINEMATIC:0.JointLimits"];
            // Joint limits from the file are scaled up by 100 before they are stored. For example,
            // a velo of 0.5 is stored as 50. WriteConfigurationInternal divides by 100 again, so
            // the file value is restored on write.
            Constants.Cmxr.DynamicValues.Ptp[0].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value) * 100);  // precision factor = 100
            Constants.Cmxr.DynamicValues.Ptp[1].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value) * 100);
            Constants.Cmxr.DynamicValues.Ptp[2].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["jerk"].Value) * 100);

            // [Application.RC.KINEMATIC:0.CartLimits]
            jl = Configuration["Application.RC.KINEMATIC:0.CartLimits"];
            // Cartesian limits are stored without scaling, unlike the joint limits above, and the
            // writer likewise writes them unscaled.
            Constants.Cmxr.DynamicValues.Cartesian[0].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value));
            Constants.Cmxr.DynamicValues.Cartesian[1].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value));
            Constants.Cmxr.DynamicValues.Cartesian[2].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["jerk"].Value));

            // [Application.RC.KINEMATIC:0.TurnLimits]
            jl = Configuration["Application.RC.KINEMATIC:0.TurnLimits"];
            Constants.Cmxr.DynamicValues.Orientation[0].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value));
            Constants.Cmxr.DynamicValues.Orientation[1].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value));
            Constants.Cmxr.DynamicValues.Orientation[2].Default.Value.SetValue(ServiceProvider, StringToDouble(jl["jerk"].Value));

            // [Application.RC.KINEMATIC:0.Jogging.JointLimits]
            jl = Configuration["Application.RC.KINEMATIC:0.Jogging.JointLimits"];
            // Jogging limits cover only velo and acce, with no jerk key, and the writer emits the
            // same two keys.
            Constants.Cmxr.DynamicValues.Ptp[0].Jogging.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value) * 100);  // precision factor = 100
            Constants.Cmxr.DynamicValues.Ptp[1].Jogging.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value) * 100);  // precision factor = 100

            // [Application.RC.KINEMATIC:0.Jogging.CartLimits]
            jl = Configuration["Application.RC.KINEMATIC:0.Jogging.CartLimits"];
            Constants.Cmxr.DynamicValues.Cartesian[0].Jogging.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value));
            Constants.Cmxr.DynamicValues.Cartesian[1].Jogging.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value));

            // [Application.RC.KINEMATIC:0.Jogging.TurnLimits]
            jl = Configuration["Application.RC.KINEMATIC:0.Jogging.TurnLimits"];
            Constants.Cmxr.DynamicValues.Orientation[0].Jogging.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value));
            Constants.Cmxr.DynamicValues.Orientation[1].Jogging.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value));

            // [Application.RC.KINEMATIC:0.Repos.JointLimits]
            jl = Configuration["Application.RC.KINEMATIC:0.Repos.JointLimits"];
            // Repositioning joint limits use the same ×100 scaling as the default joint limits
            // and, unlike jogging, include jerk.
            Constants.Cmxr.DynamicValues.Ptp[0].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value) * 100);  // precision factor = 100
            Constants.Cmxr.DynamicValues.Ptp[1].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value) * 100);
            Constants.Cmxr.DynamicValues.Ptp[2].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["jerk"].Value) * 100);

            // [Application.RC.KINEMATIC:0.Repos.CartLimits]
            jl = Configuration["Application.RC.KINEMATIC:0.Repos.CartLimits"];
            Constants.Cmxr.DynamicValues.Cartesian[0].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value));
            Constants.Cmxr.DynamicValues.Cartesian[1].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value));
            Constants.Cmxr.DynamicValues.Cartesian[2].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["jerk"].Value));

            // [Application.RC.KINEMATIC:0.Repos.TurnLimits]
            jl = Configuration["Application.RC.KINEMATIC:0.Repos.TurnLimits"];
            Constants.Cmxr.DynamicValues.Orientation[0].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["velo"].Value));
            Constants.Cmxr.DynamicValues.Orientation[1].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["acce"].Value));
            Constants.Cmxr.DynamicValues.Orientation[2].Repositioning.Value.SetValue(ServiceProvider, StringToDouble(jl["jerk"].Value));
        }

        /// <summary>
        /// Writes the configuration.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            // [Application.RC.KINEMATIC:0]
            IConfigurationSection section = Configuration.CreateSection("Application.RC.KINEMATIC:0");
            // The writer creates the kinematic root section first and sets its name. The name
            // value comes from GetQuotedString, which takes the handling name parameter's full
            // name rather than a value read here.
            section["name"].Value = GetQuotedString(Constants.Cmxr.Handling.HandlingName.Fullname);

            // [Application.RC.KINEMATIC:0.Drives]
            Configuration["Application.RC.KINEMATIC:0.Drives"]["simulatesState"].Value = "0";

            // [Application.RC.KINEMATIC:0.Orientation]
            Configuration["Application.RC.KINEMATIC:0.Orientation"]["oriType"].Value = "3";

            // [Application.RC.KINEMATIC:0.Overlap]
            IConfigurationSection overlap = Configuration["Application.RC.KINEMATIC:0.Overlap"];
            // Every overlap key is written as a fixed constant, whatever parameters are stored,
            // and none of these keys is read back.
            overlap["paramType"].Value = "0";
            overlap["dynScaling"].Value = "0.0";
            overlap["posDistance"].Value = "0.0";
            overlap["oriDistance"].Value = "0.0";
            overlap["linAxDist"].Value = "0.0";
            overlap["rotAxDist"].Value = "0.0";
            overlap["vConst"].Value = "0";

            // [Application.RC.KINEMATIC:0.Dynamic]
            Configuration["Application.RC.KINEMATIC:0.Dynamic"]["stopDeceFactor"].Value =
                GetIntString(Constants.Cmxr.DynamicValues.StopDecelerationFactor.Fullname);

            // [Application.RC.KINEMATIC:0.DRIVE:i]
            int axisNumber = 0;
            // axisNumber carries over across all three loops, and the post-increment hands out the
            // current number before advancing. With 3 main, 1 wrist and 2 auxiliary axes, this
            // gives DRIVE:0–2 for the main axes, DRIVE:3 for the wrist axis and DRIVE:4–5 for the
            // auxiliary axes.
            foreach (Types.TypeAxisParameters axis in Constants.Cmxr.AxisLink.MainAxes.GetEnumerator(ServiceProvider))
                WriteAxisData(axis, axisNumber++);
            foreach (Types.TypeAxisParameters axis in Constants.Cmxr.AxisLink.WristAxes.GetEnumerator(ServiceProvider))
                WriteAxisData(axis, axisNumber++);
            foreach (Types.TypeAxisParameters axis in Constants.Cmxr.AxisLink.AuxiliaryAxes.GetEnumerator(ServiceProvider))
                WriteAxisData(axis, axisNumber++);

            // [MC.TRIPOD:0.Geometry]
            if (Constants.Cmxr.Handling.HandlingType.GetValue(ServiceProvider) == Enums.HandlingType.Tripod)
            {
                // These keys mirror the reader's loop exactly: F/D/P use the zero-based index and
                // LL uses index plus one. Any change here must match ReadConfigurationInternal.
                IConfigurationSection geomSection = Configuration["MC.TRIPOD:0.Geometry"];
                int i = 0;
                foreach (Types.TypeDHParametersTripod axis in Constants.Cmxr.Transformations.Tripod.MainAxes.GetEnumerator(ServiceProvider))
                {
                    geomSection["F1" + i].Value = GetDoubleString(axis.F1.Fullname);
                    geomSection["F2" + i].Value = GetDoubleString(axis.F2.Fullname);
                    geomSection["F3" + i].Value = GetDoubleString(axis.F3.Fullname);

                    geomSection["D1" + i].Value = GetDoubleString(axis.D1.Fullname);
                    geomSection["D2" + i].Value = GetDoubleString(axis.D2.Fullname);
                    geomSection["D3" + i].Value = GetDoubleString(axis.D3.Fullname);

                    geomSection["P1" + i].Value = GetDoubleString(axis.P1.Fullname);
                    geomSection["P2" + i].Value = GetDoubleString(axis.P2.Fullname);
                    geomSection["P3" + i].Value = GetDoubleString(axis.P3.Fullname);

                    // One-based LL key, matching the reader, so the first axis is written as LL1.
                    geomSection["LL" + (i + 1)].Value = GetDoubleString(axis.LL.Fullname);

                    i++;
                }
            }

            // [Application.RC.KINEMATIC:0.JointLimits]
            IConfigurationSection jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.JointLimits");
            // Dividing by 100 reverses the scaling applied on read. Formatting with the invariant
            // culture keeps the number's text, including its decimal separator, independent of the
            // machine's locale.
            jl["velo"].Value = (Constants.Cmxr.DynamicValues.Ptp[0].Default.Value.GetValue(ServiceProvider) / 100).ToString(CultureInfo.InvariantCulture);
            jl["acce"].Value = (Constants.Cmxr.DynamicValues.Ptp[1].Default.Value.GetValue(ServiceProvider) / 100).ToString(CultureInfo.InvariantCulture);
            jl["jerk"].Value = (Constants.Cmxr.DynamicValues.Ptp[2].Default.Value.GetValue(ServiceProvider) / 100).ToString(CultureInfo.InvariantCulture);
            // precision factor = 100

            // [Application.RC.KINEMATIC:0.CartLimits]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.CartLimits");
            // Cartesian limits go through GetDoubleString with the parameter's full name and are
            // written unscaled, matching how they are read.
            jl["velo"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Cartesian[0].Default.Value.Fullname);
            jl["acce"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Cartesian[1].Default.Value.Fullname);
            jl["jerk"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Cartesian[2].Default.Value.Fullname);

            // [Application.RC.KINEMATIC:0.TurnLimits]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.TurnLimits");
            jl["velo"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Orientation[0].Default.Value.Fullname);
            jl["acce"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Orientation[1].Default.Value.Fullname);
            jl["jerk"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Orientation[2].Default.Value.Fullname);

            // [Application.RC.KINEMATIC:0.Jogging]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.Jogging");
            // The Jogging parent section is created with checkArea fixed to 1 before its child
            // limit sections. The reader does not read this key.
            jl["checkArea"].Value = "1";

            // [Application.RC.KINEMATIC:0.Jogging.JointLimits]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.Jogging.JointLimits");
            // Only velo and acce are written for jogging joint limits, each divided by 100 to undo
            // the read-time scaling.
            jl["velo"].Value = (Constants.Cmxr.DynamicValues.Ptp[0].Jogging.Value.GetValue(ServiceProvider) / 100).ToString(CultureInfo.InvariantCulture);
            jl["acce"].Value = (Constants.Cmxr.DynamicValues.Ptp[1].Jogging.Value.GetValue(ServiceProvider) / 100).ToString(CultureInfo.InvariantCulture);
            // precision factor = 100

            // [Application.RC.KINEMATIC:0.Jogging.CartLimits]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.Jogging.CartLimits");
            jl["velo"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Cartesian[0].Jogging.Value.Fullname);
            jl["acce"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Cartesian[1].Jogging.Value.Fullname);

            // [Application.RC.KINEMATIC:0.Jogging.TurnLimits]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.Jogging.TurnLimits");
            jl["velo"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Orientation[0].Jogging.Value.Fullname);
            jl["acce"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Orientation[1].Jogging.Value.Fullname);

            // [Application.RC.KINEMATIC:0.Repos]
            Configuration.CreateSection("Application.RC.KINEMATIC:0.Repos");

            // [Application.RC.KINEMATIC:0.Repos.JointLimits]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.Repos.JointLimits");
            // Repositioning joint limits are divided by 100 like the default joint limits, and
            // jerk is written here too.
            jl["velo"].Value = (Constants.Cmxr.DynamicValues.Ptp[0].Repositioning.Value.GetValue(ServiceProvider) / 100).ToString(CultureInfo.InvariantCulture);
            jl["acce"].Value = (Constants.Cmxr.DynamicValues.Ptp[1].Repositioning.Value.GetValue(ServiceProvider) / 100).ToString(CultureInfo.InvariantCulture);
            jl["jerk"].Value = (Constants.Cmxr.DynamicValues.Ptp[2].Repositioning.Value.GetValue(ServiceProvider) / 100).ToString(CultureInfo.InvariantCulture);
            // precision factor = 100

            // [Application.RC.KINEMATIC:0.Repos.CartLimits]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.Repos.CartLimits");
            // Repositioning cartesian limits include jerk and are written unscaled, matching the
            // reader.
            jl["velo"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Cartesian[0].Repositioning.Value.Fullname);
            jl["acce"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Cartesian[1].Repositioning.Value.Fullname);
            jl["jerk"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Cartesian[2].Repositioning.Value.Fullname);

            // [Application.RC.KINEMATIC:0.Repos.TurnLimits]
            jl = Configuration.CreateSection("Application.RC.KINEMATIC:0.Repos.TurnLimits");
            // Orientation limits for repositioning are written from parameter full names without
            // scaling, like the default and jogging orientation limits.
            jl["velo"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Orientation[0].Repositioning.Value.Fullname);
            jl["acce"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Orientation[1].Repositioning.Value.Fullname);
            jl["jerk"].Value = GetDoubleString(Constants.Cmxr.DynamicValues.Orientation[2].Repositioning.Value.Fullname);

            // [Application.RC.IO]
            Configuration["Application.RC.IO"]["allAvailable"].Value = "1";
        }

        /// <summary>
        /// Write "DRIVE:i" section.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <param name="axisNumber">The axis number.</param>
        private void WriteAxisData(Types.TypeAxisParameters axis, int axisNumber)
        {
            // The invariant culture keeps the axis number as plain digits, so axisNumber 4 yields
            // "Application.RC.KINEMATIC:0.DRIVE:4".
            string sectionName = string.Format(CultureInfo.InvariantCulture, "Application.RC.KINEMATIC:0.DRIVE:{0}", axisNumber);
            // Each DRIVE section gets the axis's quoted name, built from the parameter's full
            // name, plus a fixed controlValue of 0.0. Nothing in the reader reads these keys back.
            Configuration[sectionName]["name"].Value = GetQuotedString(axis.Name.Fullname);
            Configuration[sectionName]["controlValue"].Value = "0.0";
        }
        #endregion
    }
}
