/*
 * Maps per-axis drive settings between the parameter tree and the IODrives.cfg sections named
 * IO.ONBOARD.CAN:0.DRVARS2K:n. Writing walks the main, wrist and auxiliary axes in that order with
 * one running number, giving each axis its own section. Reading visits the matching sections in
 * the configuration's section order and assigns them to the same three groups by a running index.
 * The gear ratio, feed factor and controller type are carried in the comment of
 * posUnitsToIncrements, because the entry's value holds only their combined product.
 */
using System;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using static Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Used to access (read/write) an IoDrives.cfg file.
    /// </summary>
    public class IoDrivesConfig : ConfigFile
    {
        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="IoDrivesConfig"/> class.
        /// </summary>
        /// <param name="serviceProvider">Link to editor service provider.</param>
        /// <param name="fileAccess">Link to file transfer service.</param>
        public IoDrivesConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess) :
            base(serviceProvider, fileAccess, @"application\control\config\IODrives.cfg")
        {
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Reads the configuration from the parameter array.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
            int    mainAxesCount       = (int)Params.Cmxr.Handling.KinematicAxesCount.Value;
            int    wristAxesCount      = (int)Params.Cmxr.Handling.WristAxesCount.Value;
            int    auxiliaryAxesCount  = (int)Params.Cmxr.Handling.AuxiliaryAxesCount.Value;
            // globalAxisId counts the matched sections in order and ignores the AxisNumber digits
            // captured from the section name.
            int    globalAxisId        = 0;

            Match[] sections = this.Configuration.GetAllMatchingSections(AxisHeaderExpression);

            foreach (Match axisHeader in sections)
            {
                // Because the pattern is anchored, the match value is the whole section name and
                // looks up that same section.
                IConfigurationSection   axisSection =   this.Configuration[axisHeader.Value];
                ITypeAxisParametersT    axisParams;

                #region Axis param selection
                // Example with 3 main, 2 wrist and 1 auxiliary axis: indices 0 to 2 go to
                // MainAxes, 3 and 4 to WristAxes[0] and [1], and 5 to AuxiliaryAxes[0]. A seventh
                // matching section throws ConfigFileException.
                if (globalAxisId < mainAxesCount)
                {
                    axisParams  = Params.Cmxr.AxisLink.MainAxes[globalAxisId];
                }
                else if (globalAxisId < mainAxesCount + wristAxesCount)
                {
                    axisParams  = Params.Cmxr.AxisLink.WristAxes[globalAxisId - mainAxesCount];
                }
                else if (globalAxisId < mainAxesCount + wristAxesCount + auxiliaryAxesCount)
                {
                    axisParams  = Params.Cmxr.AxisLink.AuxiliaryAxes[globalAxisId - mainAxesCount - wristAxesCount];
                }
                else
                {
                    throw new ConfigFileException(this.FileName);
                }
                #endregion

                #region Axis param read

                #region driver mode
                string    driverMode    = axisSection["driverMode"].Value;
                // Only "1" reads as a real drive. WriteAxisData writes "3" for simulated axes, and
                // any other value, or none, also reads as simulated.
                axisParams.Simulated.Value  =  (driverMode != "1");
                #endregion

                #region name
                axisParams.Name.Value       =  QuotedStringToString(axisSection["name"].Value);
                #endregion

                #region can id
                axisParams.CanID.Value      =  StringToInt(axisSection["nodeAddress"].Value);
                #endregion

                #region position
                // The comment has the form type,numerator:denominator,feed as built by
                // WriteAxisData, for example CMMP-AS,3:1,10. A missing comment, fewer than three
                // parts, or a part that is not a number throws, and the exception leaves this
                // method.
                string[]   posParams        =   axisSection["posUnitsToIncrements"].Comment.Split(new char[]{','});
                string     controllerType   =   posParams[0];

                int        numerator        =   int.Parse(posParams[1].Split(new char[]{':'})[0], CultureInfo.InvariantCulture);
                int        denominator      =   int.Parse(posParams[1].Split(new char[]{':'})[1], CultureInfo.InvariantCulture);
                double     feedFactor       =   double.Parse(posParams[2], CultureInfo.InvariantCulture);

                // An unknown type text leaves ControllerType at its previous value, while the
                // ratio and feed factor are still stored.
                switch (controllerType)
                {
                    case "CMMP-AS":
                        axisParams.ControllerType.Value     =   ControllerTypeEnum.PAS;
                        break;

                    case "CMMS-AS":
                        axisParams.ControllerType.Value     =   ControllerTypeEnum.SAS;
                        break;

                    case "CMMS-ST":
                        axisParams.ControllerType.Value     =   ControllerTypeEnum.SST;
                        break;
                }

                axisParams.GearRatio.Numerator.Value        =   numerator;
                axisParams.GearRatio.Denominator.Value      =   denominator;
                axisParams.FeedFactor.Value                 =   feedFactor;
                #endregion

                #endregion

                globalAxisId++;
            }
        }

        /// <summary>
        /// Writes the configuration to the parameter array.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            // One counter runs across all three groups, so sections are numbered main axes first,
            // then wrist, then auxiliary, which is the order the read path assumes.
            int    axisNumber    =    0;

            foreach (ITypeAxisParametersT axisParams in Params.Cmxr.AxisLink.MainAxes)
            {
                this.WriteAxisData(axisParams, axisNumber++);
            }

            foreach (ITypeAxisParametersT axisParams in Params.Cmxr.AxisLink.WristAxes)
            {
                this.WriteAxisData(axisParams, axisNumber++);
            }

            foreach (ITypeAxisParametersT axisParams in Params.Cmxr.AxisLink.AuxiliaryAxes)
            {
                this.WriteAxisData(axisParams, axisNumber++);
            }
        }

        private void WriteAxisData(ITypeAxisParametersT axis, int axisNumber)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;

            string axisSectionName = string.Format(culture, "IO.ONBOARD.CAN:0.DRVARS2K:{0}", axisNumber);            
            IConfigurationSection axisSection = this.Configuration[axisSectionName];
            bool simulated = axis.Simulated.Value; 
            // optional, operatingMode, positionMode and traceWord are fixed values that the read
            // path does not read back.
            axisSection["optional"].Value = "1";
            axisSection["driverMode"].Value = simulated ? "3" : "1";
            axisSection["name"].Value = this.GetQuotedString(axis.Name);
            axisSection["nodeAddress"].Value = this.GetIntString(axis.CanID);
            axisSection["operatingMode"].Value = "7";
            axisSection["positionMode"].Value = "1";
            axisSection["traceWord"].Value = "0";

            double positionResolution = 0;
            double velUnitconversion = 0;
            double accUnitConversion = 0;
            StringBuilder feedbackOptions = new StringBuilder();
            
            // All three known types use a position resolution of 65536 and an acceleration factor
            // of 256. Only CMMP-AS uses a velocity factor of 4096; the other two use 1. Any other
            // type keeps all three at 0 and leaves the type part of the comment empty, so the
            // comment begins with a comma.
            switch (axis.ControllerType.Value)
            {
                case ControllerTypeEnum.PAS:
                    positionResolution = 65536;
                    velUnitconversion = 4096;
                    accUnitConversion = 256;
                    feedbackOptions.Append("CMMP-AS");
                    break;
                case ControllerTypeEnum.SAS:
                    positionResolution = 65536;
                    velUnitconversion = 1;
                    accUnitConversion = 256;
                    feedbackOptions.Append("CMMS-AS");
                    break;
                case ControllerTypeEnum.SST:
                    positionResolution = 65536;
                    velUnitconversion = 1;
                    accUnitConversion = 256;
                    feedbackOptions.Append("CMMS-ST");
                    break;
            }

            // Both parts are cast to double, so a 3:1 ratio gives 3.0, and a zero denominator
            // gives an infinite or NaN factor instead of throwing.
            double factor = (double)axis.GearRatio.Numerator.Value / (double)axis.GearRatio.Denominator.Value;
            double feedConstant = axis.FeedFactor.Value;
            
            // The comment is built with the invariant culture so the read path can split it on
            // commas and colons and parse the numbers back.
            feedbackOptions.Append(",");
            feedbackOptions.AppendFormat(CultureInfo.InvariantCulture, "{0}:{1}", axis.GearRatio.Numerator.Value, axis.GearRatio.Denominator.Value);
            feedbackOptions.Append(",");
            feedbackOptions.Append(axis.FeedFactor.Value.ToString(CultureInfo.InvariantCulture));

            // Example: ratio 3:1, resolution 65536 and feed factor 10 give 3 × 65536 / 10 =
            // 19660.8, which is written as posUnitsToIncrements.
            double unitsToIncrement = factor * positionResolution / feedConstant;


            // The product alone cannot be split back into ratio and feed factor, so their source
            // numbers are kept in this entry's comment.
            axisSection["posUnitsToIncrements"].Comment = feedbackOptions.ToString();
            axisSection["posUnitsToIncrements"].Value = unitsToIncrement.ToString(CultureInfo.InvariantCulture);
            axisSection["positionResolution"].Value = positionResolution.ToString(CultureInfo.InvariantCulture);
            axisSection["velUnitConversionFactor"].Value = velUnitconversion.ToString(CultureInfo.InvariantCulture);
            axisSection["accUnitConversionFactor"].Value = accUnitConversion.ToString(CultureInfo.InvariantCulture);
            axisSection["posUnitConversionFactor"].Value = "1";
        }
        #endregion

        #region regex 
        /// <summary>
        /// The pattern is anchored at both ends and allows one or two digits, so only section
        /// numbers 0 to 99, such as IO.ONBOARD.CAN:0.DRVARS2K:7, match when reading.
        /// </summary>
        private static readonly Regex   AxisHeaderExpression    =   new Regex("^IO\\.ONBOARD\\.CAN:0\\.DRVARS2K:(?<AxisNumber>\\d{1,2})$",RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);
        #endregion
    }
}
