/*
 * Moves robot-controller settings between the configuration sections and the Cmxr parameter model
 * in both directions. Reading takes the stop deceleration factor, the tripod geometry (Tripod
 * handling only) and the velocity, acceleration and jerk limits for default motion, jogging and
 * repositioning. Writing builds the same sections and also adds fixed kinematic, overlap and event
 * values plus one drive section per axis. Cartesian limits are skipped in both directions when the
 * handling type is Interpolated. Joint limits are scaled by 100 on read and by 1/100 on write, so
 * they survive a round trip.
 */
using static Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Datenträger für die Robotersteuerung (RobotControl.cfg)
    /// </summary>
    /// <remarks>
    /// Enthält Kinematik-, Achs- und Dynamikparameter der Robotersteuerung.
    /// </remarks>
    public class RobotControlConfig : ConfigFile
    {
        #region Construction and Finalization

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        /// <param name="serviceProvider">Die Serviceschnittstelle des Editors.</param>
        /// <param name="fileAccess">Implementierung des Dateizugriffs auf den Cmxr Controller.</param>
        public RobotControlConfig(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, @"application\control\config\RobotControl.cfg")
        {
        }

        #endregion

        #region Methods

        /// <summary>Initialisiere Parameter für die Robotersteuerung</summary>
        /// <remarks>
        /// Liest Stopp-Verzögerung, Tripod-Geometrie sowie die Dynamikgrenzen für Standard, Tippen und Repositionieren.
        /// </remarks>
        protected override void ReadConfigurationInternal()
        {
            // The integer from the Dynamic section is cast to uint for the parameter; the write
            // side turns it back with GetIntString.
            this.Params.Cmxr.DynamicValues.StopDecelerationFactor.Value = (uint)StringToInt(this.Configuration["Application.RC.KINEMATIC:0.Dynamic"]["stopDeceFactor"].Value);

            // Tripod geometry exists only for Tripod handling; for other types the tripod
            // parameters keep the values they had.
            if (this.Params.Cmxr.Handling.HandlingType.Value == HandlingTypeEnum.Tripod)
            {
                ConfigurationAccess.IConfigurationSection tripodSection = this.Configuration["MC.TRIPOD:0.Geometry"];
                // Keys are built as letter pair plus axis index. For the second axis, index 1
                // gives "F11", "D21" and "P31".
                int index = 0;
                foreach (ITypeTripodTransformationsT axis in this.Params.Cmxr.Transformations.Tripod.MainAxes)
                {
                    axis.F1.Value = StringToDouble(tripodSection["F1" + index].Value);
                    axis.F2.Value = StringToDouble(tripodSection["F2" + index].Value);
                    axis.F3.Value = StringToDouble(tripodSection["F3" + index].Value);
                    axis.D1.Value = StringToDouble(tripodSection["D1" + index].Value);
                    axis.D2.Value = StringToDouble(tripodSection["D2" + index].Value);
                    axis.D3.Value = StringToDouble(tripodSection["D3" + index].Value);
                    axis.P1.Value = StringToDouble(tripodSection["P1" + index].Value);
                    axis.P2.Value = StringToDouble(tripodSection["P2" + index].Value);
                    axis.P3.Value = StringToDouble(tripodSection["P3" + index].Value);
                    // LL is numbered from 1 while the other keys start at 0, so axis index 0 reads
                    // "LL1". The write loop uses the same offset.
                    axis.LL.Value = StringToDouble(tripodSection["LL" + (index + 1)].Value);
                    index++;
                }
            }

            // Joint limits are stored in the file as values 100 times smaller than the parameters:
            // velo 0.5 in the file becomes 50 in Ptp[0].
            ConfigurationAccess.IConfigurationSection section = this.Configuration["Application.RC.KINEMATIC:0.JointLimits"];
            this.Params.Cmxr.DynamicValues.Ptp[0].Default.Value.Value = StringToDouble(section["velo"].Value) * 100.0;
            this.Params.Cmxr.DynamicValues.Ptp[1].Default.Value.Value = StringToDouble(section["acce"].Value) * 100.0;
            this.Params.Cmxr.DynamicValues.Ptp[2].Default.Value.Value = StringToDouble(section["jerk"].Value) * 100.0;

            // Interpolated handling has no Cartesian limit sections here, so the Cartesian
            // parameters keep their prior values.
            if (this.Params.Cmxr.Handling.HandlingType.Value != HandlingTypeEnum.Interpolated)
            {
                section = this.Configuration["Application.RC.KINEMATIC:0.CartLimits"];
                this.Params.Cmxr.DynamicValues.Cartesian[0].Default.Value.Value = StringToDouble(section["velo"].Value);
                this.Params.Cmxr.DynamicValues.Cartesian[1].Default.Value.Value = StringToDouble(section["acce"].Value);
                this.Params.Cmxr.DynamicValues.Cartesian[2].Default.Value.Value = StringToDouble(section["jerk"].Value);
            }

            // Orientation limits are taken over unscaled, as are Cartesian limits.
            section = this.Configuration["Application.RC.KINEMATIC:0.TurnLimits"];
            this.Params.Cmxr.DynamicValues.Orientation[0].Default.Value.Value = StringToDouble(section["velo"].Value);
            this.Params.Cmxr.DynamicValues.Orientation[1].Default.Value.Value = StringToDouble(section["acce"].Value);
            this.Params.Cmxr.DynamicValues.Orientation[2].Default.Value.Value = StringToDouble(section["jerk"].Value);

            // Jogging reads only velocity and acceleration; Ptp[2].Jogging, the jerk slot, is not
            // touched here or written later.
            section = this.Configuration["Application.RC.KINEMATIC:0.Jogging.JointLimits"];
            this.Params.Cmxr.DynamicValues.Ptp[0].Jogging.Value.Value = StringToDouble(section["velo"].Value) * 100.0;
            this.Params.Cmxr.DynamicValues.Ptp[1].Jogging.Value.Value = StringToDouble(section["acce"].Value) * 100.0;

            // Same Interpolated rule as for the default limits, and again without jerk.
            if (this.Params.Cmxr.Handling.HandlingType.Value != HandlingTypeEnum.Interpolated)
            {
                section = this.Configuration["Application.RC.KINEMATIC:0.Jogging.CartLimits"];
                this.Params.Cmxr.DynamicValues.Cartesian[0].Jogging.Value.Value = StringToDouble(section["velo"].Value);
                this.Params.Cmxr.DynamicValues.Cartesian[1].Jogging.Value.Value = StringToDouble(section["acce"].Value);
            }

            // Jogging turn limits likewise lack jerk, matching the two keys written for jogging.
            section = this.Configuration["Application.RC.KINEMATIC:0.Jogging.TurnLimits"];
            this.Params.Cmxr.DynamicValues.Orientation[0].Jogging.Value.Value = StringToDouble(section["velo"].Value);
            this.Params.Cmxr.DynamicValues.Orientation[1].Jogging.Value.Value = StringToDouble(section["acce"].Value);

            // Repositioning, unlike jogging, carries jerk for joint, Cartesian and turn limits.
            section = this.Configuration["Application.RC.KINEMATIC:0.Repos.JointLimits"];
            this.Params.Cmxr.DynamicValues.Ptp[0].Repositioning.Value.Value = StringToDouble(section["velo"].Value) * 100.0;
            this.Params.Cmxr.DynamicValues.Ptp[1].Repositioning.Value.Value = StringToDouble(section["acce"].Value) * 100.0;
            this.Params.Cmxr.DynamicValues.Ptp[2].Repositioning.Value.Value = StringToDouble(section["jerk"].Value) * 100.0;

            // Cartesian repositioning limits are skipped for Interpolated handling, as in the
            // other two groups.
            if (this.Params.Cmxr.Handling.HandlingType.Value != HandlingTypeEnum.Interpolated)
            {
                section = this.Configuration["Application.RC.KINEMATIC:0.Repos.CartLimits"];
                this.Params.Cmxr.DynamicValues.Cartesian[0].Repositioning.Value.Value = StringToDouble(section["velo"].Value);
                this.Params.Cmxr.DynamicValues.Cartesian[1].Repositioning.Value.Value = StringToDouble(section["acce"].Value);
                this.Params.Cmxr.DynamicValues.Cartesian[2].Repositioning.Value.Value = StringToDouble(section["jerk"].Value);
            }

            // This is the last group read. Drive, overlap, event and jogging-area settings are
            // written but never read back into the parameters.
            section = this.Configuration["Application.RC.KINEMATIC:0.Repos.TurnLimits"];
            this.Params.Cmxr.DynamicValues.Orientation[0].Repositioning.Value.Value = StringToDouble(section["velo"].Value);
            this.Params.Cmxr.DynamicValues.Orientation[1].Repositioning.Value.Value = StringToDouble(section["acce"].Value);
            this.Params.Cmxr.DynamicValues.Orientation[2].Repositioning.Value.Value = StringToDouble(section["jerk"].Value);
        }

        /// <summary>Übertrage Parameter in die Konfigurationsdaten.</summary>
        protected override void WriteConfigurationInternal()
        {
            // The kinematic root section holds the quoted handling name and a fixed command count
            // of 50.
            ConfigurationAccess.IConfigurationSection section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0");
            section["name"].Value = GetQuotedString(this.Params.Cmxr.Handling.HandlingName);
            section["maxOpenCmds"].Value = "50";

            // These fixed values do not depend on any parameter.
            this.Configuration["Application.RC.KINEMATIC:0.Drives"]["simulatesState"].Value = "0";
            this.Configuration["Application.RC.KINEMATIC:0.Orientation"]["oriType"].Value = "3";

            // Every overlap value is written as a fixed zero, whatever the parameters hold.
            ConfigurationAccess.IConfigurationSection overlapSection = this.Configuration["Application.RC.KINEMATIC:0.Overlap"];
            overlapSection["paramType"].Value = "0";
            overlapSection["dynScaling"].Value = "0.0";
            overlapSection["posDistance"].Value = "0.0";
            overlapSection["oriDistance"].Value = "0.0";
            overlapSection["linAxDist"].Value = "0.0";
            overlapSection["rotAxDist"].Value = "0.0";
            overlapSection["vConst"].Value = "0";

            // Stopp-Beschleungigung.
            this.Configuration["Application.RC.KINEMATIC:0.Dynamic"]["stopDeceFactor"].Value = GetIntString(this.Params.Cmxr.DynamicValues.StopDecelerationFactor);

            // One counter runs across all three loops, so drive numbers continue from group to
            // group. With 3 main, 3 wrist and 2 auxiliary axes, the sections are DRIVE:0 to 2, 3
            // to 5 and 6 to 7. Changing the loop order renumbers the drives.
            int index = 0;
            foreach (ITypeAxisParametersT axis in this.Params.Cmxr.AxisLink.MainAxes)
            {
                WriteAxisData(axis, index++);
            }
            foreach (ITypeAxisParametersT axis in this.Params.Cmxr.AxisLink.WristAxes)
            {
                WriteAxisData(axis, index++);
            }
            foreach (ITypeAxisParametersT axis in this.Params.Cmxr.AxisLink.AuxiliaryAxes)
            {
                WriteAxisData(axis, index++);
            }

            // Mirrors the tripod read loop key for key, so the read side finds what is written
            // here.
            if (this.Params.Cmxr.Handling.HandlingType.Value == HandlingTypeEnum.Tripod)
            {
                ConfigurationAccess.IConfigurationSection tripodSection = this.Configuration["MC.TRIPOD:0.Geometry"];
                int i = 0;
                foreach (ITypeTripodTransformationsT axis in this.Params.Cmxr.Transformations.Tripod.MainAxes)
                {
                    tripodSection["F1" + i].Value = GetDoubleString(axis.F1);
                    tripodSection["F2" + i].Value = GetDoubleString(axis.F2);
                    tripodSection["F3" + i].Value = GetDoubleString(axis.F3);
                    tripodSection["D1" + i].Value = GetDoubleString(axis.D1);
                    tripodSection["D2" + i].Value = GetDoubleString(axis.D2);
                    tripodSection["D3" + i].Value = GetDoubleString(axis.D3);
                    tripodSection["P1" + i].Value = GetDoubleString(axis.P1);
                    tripodSection["P2" + i].Value = GetDoubleString(axis.P2);
                    tripodSection["P3" + i].Value = GetDoubleString(axis.P3);
                    // The same +1 offset as on read: axis i=0 writes "LL1".
                    tripodSection["LL" + (i + 1)].Value = GetDoubleString(axis.LL);
                    i++;
                }
            }

            // This inverts the ×100 applied on read: a parameter of 50 becomes "0.5". Invariant
            // culture keeps the decimal point independent of the machine's locale.
            section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.JointLimits");
            section["velo"].Value = (this.Params.Cmxr.DynamicValues.Ptp[0].Default.Value.Value / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            section["acce"].Value = (this.Params.Cmxr.DynamicValues.Ptp[1].Default.Value.Value / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            section["jerk"].Value = (this.Params.Cmxr.DynamicValues.Ptp[2].Default.Value.Value / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);

            // No Cartesian default limits are written for Interpolated handling, which matches the
            // read side skipping them.
            if (this.Params.Cmxr.Handling.HandlingType.Value != HandlingTypeEnum.Interpolated)
            {
                section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.CartLimits");
                section["velo"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Cartesian[0].Default.Value);
                section["acce"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Cartesian[1].Default.Value);
                section["jerk"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Cartesian[2].Default.Value);
            }

            // Turn limits are written here and read back into the parameter model when loading.
            section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.TurnLimits");
            // Orientation values go out through GetDoubleString without scaling, the counterpart
            // to the unscaled read.
            section["velo"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Orientation[0].Default.Value);
            section["acce"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Orientation[1].Default.Value);
            section["jerk"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Orientation[2].Default.Value);

            // The Jogging parent section carries checkArea before its three limit subsections are
            // created.
            section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.Jogging");
            section["checkArea"].Value = "1";

            // Only velo and acce are written for jogging joints, divided by 100 just like the
            // default joint limits.
            section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.Jogging.JointLimits");
            section["velo"].Value = (this.Params.Cmxr.DynamicValues.Ptp[0].Jogging.Value.Value / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            section["acce"].Value = (this.Params.Cmxr.DynamicValues.Ptp[1].Jogging.Value.Value / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (this.Params.Cmxr.Handling.HandlingType.Value != HandlingTypeEnum.Interpolated)
            {
                section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.Jogging.CartLimits");
                section["velo"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Cartesian[0].Jogging.Value);
                section["acce"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Cartesian[1].Jogging.Value);
            }

            // Jogging turn limits also have no jerk key, matching the read side.
            section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.Jogging.TurnLimits");
            section["velo"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Orientation[0].Jogging.Value);
            section["acce"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Orientation[1].Jogging.Value);

            // The Repos parent section is created without keys, and the returned reference is
            // replaced at once by the JointLimits subsection.
            section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.Repos");
            section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.Repos.JointLimits");
            // Repositioning joint limits are divided by 100 like the other joint groups, with jerk
            // included.
            section["velo"].Value = (this.Params.Cmxr.DynamicValues.Ptp[0].Repositioning.Value.Value / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            section["acce"].Value = (this.Params.Cmxr.DynamicValues.Ptp[1].Repositioning.Value.Value / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            section["jerk"].Value = (this.Params.Cmxr.DynamicValues.Ptp[2].Repositioning.Value.Value / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture);

            // The Interpolated skip also holds for repositioning.
            if (this.Params.Cmxr.Handling.HandlingType.Value != HandlingTypeEnum.Interpolated)
            {
                section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.Repos.CartLimits");
                section["velo"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Cartesian[0].Repositioning.Value);
                section["acce"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Cartesian[1].Repositioning.Value);
                section["jerk"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Cartesian[2].Repositioning.Value);
            }

            // Repositioning turn limits are written with all three keys, unscaled.
            section = this.Configuration.CreateSection("Application.RC.KINEMATIC:0.Repos.TurnLimits");
            section["velo"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Orientation[0].Repositioning.Value);
            section["acce"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Orientation[1].Repositioning.Value);
            section["jerk"].Value = GetDoubleString(this.Params.Cmxr.DynamicValues.Orientation[2].Repositioning.Value);

            // The events section is reached through the indexer rather than CreateSection, and
            // events are switched on with a fixed "1".
            section = this.Configuration["Application.RC.Events"];
            section["activateEvents"].Value = "1";
        }

        /// <summary>
        /// Writes one drive section per axis, named DRIVE:n from the running number passed by the
        /// three axis loops. It holds the axis name in quotes via GetQuotedString and a fixed
        /// controlValue of "0.0".
        /// </summary>
        private void WriteAxisData(ITypeAxisParametersT axis, int axisNumber)
        {
            // Invariant culture formats the axis number without locale-specific digits or
            // separators, so number 7 always gives "DRIVE:7".
            string driveSection = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Application.RC.KINEMATIC:0.DRIVE:{0}", axisNumber);
            this.Configuration[driveSection]["name"].Value = GetQuotedString(axis.Name);
            this.Configuration[driveSection]["controlValue"].Value = "0.0";
        }

        #endregion
    }
}
