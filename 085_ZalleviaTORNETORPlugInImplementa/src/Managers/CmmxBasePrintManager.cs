/*
 * Writes display strings derived from the axis configuration into the runtime print variables
 * during the print preparation step. After the base preparation, gear ratios are formatted as
 * numerator:denominator. Both mounting kits are turned into texts through the repository, and the
 * connection-shaft length is converted for imperial units. Params, the repository factory and the
 * translation table are fetched from the service provider again on every access. That provider has
 * to be a CmmxBaseDataManager with a CMMXBaseTranslationTable, or the casts throw
 * InvalidCastException.
 */
using System;
using System.Windows.Forms;

using Zallevia.Common.Translation;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

using Zallevia.ClosedLoopSimulation.Contracts;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// The print manager fills the print variables with the parameters before printing.
    /// 
    /// This manager interfaces the TORNETOR PrintManager
    /// </summary>
    public class CmmxBasePrintManager : PrintManager
    {
        private RepositoryFactory RepositoryFactory
        {
            get
            {
                // Throws InvalidCastException if the service provider is not a
                // CmmxBaseDataManager.
                return ((CmmxBaseDataManager)ServiceProvider).RepositoryFactory;
            }
        }

        protected ICMMXBaseVarsT Params
        {
            get
            {
                // Nothing is cached, so each Params access in the long member chains below repeats
                // this lookup.
                return ParamsAccessor.GetParams(ServiceProvider);
            }
        }

        protected CMMXBaseTranslationTable Translations
        {
            get
            {
                return ((CMMXBaseTranslationTable)ServiceProvider.TransTable);
            }
        }

        protected override void BeforePrint()
        {
            // The base preparation runs first, and the plugin-specific print variables are filled
            // after it.
            base.BeforePrint();

            SetPrintInformations();
        }

        /// <summary>
        /// The default kit prints as "no kit". Any kit that is not external prints as internal, and
        /// that includes a null kit. The "%%" placeholder in the ident code is replaced by the
        /// shaft length, except for the standard setup (Type1).
        /// </summary>
        private string GetMountingKitDescription(MountingKit mountingKit,
                                                 CMMXBaseVarsT.AxisSetupEnum axisSetup, string connectionShaftlength)
        {
            // The default-kit test comes first, so the default kit prints NoMountingKit whatever
            // its other properties say.
            if (RepositoryFactory.GetMountingKitRepository().IsDefaultMountingKit(mountingKit))
            {
                return this.ServiceProvider.TransTable["NoMountingKit"].TranslatedMsg;
            }
            else if (mountingKit != null && !mountingKit.IsInternalMountingKit)
            {
                // The ident code is read from the repository copy fetched by Id, not from the
                // object passed in.
                string description = RepositoryFactory.GetMountingKitRepository().GetMountingKitById(mountingKit.Id).IdentCode;

                // Example: ident code K-%% with a non-standard setup and length 120 prints K-120;
                // under the Standard setup the %% stays in the text.
                if (description.Contains("%%") && axisSetup != CMMXBaseVarsT.AxisSetupEnum.Standard)
                    return description.Replace("%%", connectionShaftlength);
                else
                    return description;
            }
            else
            {
                return this.ServiceProvider.TransTable["InternalMountingKit"].TranslatedMsg;
            }
        }

        /// <summary>
        /// The external gear uses its Present flag instead of an Id and, when present, is printed
        /// like the internal gear. The factor-group and synchronisation ratios are always printed
        /// as motor:shaft, with no "none" text even when a value is zero. All these ratios are
        /// formatted with the current culture.
        /// </summary>
        private void SetPrintInformations()
        {
            //..internal gear
            if (Params.Cmmx.Axis.Configuration.Motor.Gear.Id.Value != 0 &&
                Params.Cmmx.Axis.Configuration.Motor.Gear.Id.Value != 6)
            {
                // Reached for any gear Id other than 0 and 6. For example, numerator 7 and
                // denominator 1 print as 7:1.
                Params.Runtime.Print.Axis.InternalGear.Value = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}:{1}",
                                                                 Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Numerator.Value,
                                                                 Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Denominator.Value);
            }
            else
            {
                // Gear Ids 0 and 6 both print the translated "no gear" text.
                Params.Runtime.Print.Axis.InternalGear.Value = Translations.DrivesDatabaseGearNone.TranslatedMsg;
            }

            //..external gear
            Params.Runtime.Print.Axis.ExternalGear.Value = !Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value ?
                                                                    Translations.DrivesDatabaseGearNone.TranslatedMsg :
                                                                    String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}:{1}",
                                                                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Numerator.Value,
                                                                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Denominator.Value);


            //..factor group gear
            Params.Runtime.Print.Axis.FactorGroupGear.Value = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}:{1}",
                                                                            Params.Cmmx.Axis.Controller.Interface.Factors.Gear.Motor.Value,
                                                                            Params.Cmmx.Axis.Controller.Interface.Factors.Gear.Shaft.Value);

            //..synchronisation gear
            Params.Runtime.Print.Axis.SynchronisationGear.Value = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}:{1}",
                                                                                Params.Cmmx.Axis.Controller.Interface.Synchronisation.Gear.Motor.Value,
                                                                                Params.Cmmx.Axis.Controller.Interface.Synchronisation.Gear.Shaft.Value);

            // GetMountingKitDescription turns each lookup result into a description: a default
            // kit, an external kit, or, for anything else including null, the internal-kit text.
            MountingKit mkAxis = RepositoryFactory.GetMountingKitRepository().GetMountingKitById(Params.Cmmx.Axis.Configuration.MountingKit.Id.Value);
            MountingKit mkConnectionShaft = RepositoryFactory.GetMountingKitRepository().GetMountingKitById(Params.Cmmx.Axis.Configuration.MountingKitConnectionShaft.Id.Value);

            // The shaft length is passed as an invariant-culture string in its stored units, with
            // no imperial conversion, because it only fills the %% placeholder.
            Params.Runtime.Print.Axis.MountingKit.Value = GetMountingKitDescription(mkAxis, Params.Cmmx.Axis.Configuration.Axis.Setup.Value,
                Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            Params.Runtime.Print.Axis.MountingKitConnectionShaft.Value = GetMountingKitDescription(mkConnectionShaft, Params.Cmmx.Axis.Configuration.Axis.Setup.Value,
                Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // For a zero or negative length, this method does not assign the ConnectionShaftLength
            // print variable at all.
            if (Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value > 0)
            {
                double value;
                if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value == CMMXBaseVarsT.UnitTypeLinearEnum.Imperial)
                {
                    // Divides by 25.4, the number of millimetres in an inch, so 254 becomes 10.
                    value = (double)Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value / 25.4;
                }
                else
                {
                    value = (double)Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value;
                }

                // PositionDriveUnit0 supplies both the rounding precision and the unit text.
                UnitType unit = this.ServiceProvider.UnitTable["PositionDriveUnit0"];
                // The invariant culture keeps a point as the decimal separator whatever the
                // locale, unlike the gear ratios. For example, 100 in imperial mode with precision
                // 2 prints 3.94 followed by the unit text.
                Params.Runtime.Print.Axis.ConnectionShaftLength.Value = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}",
                    Math.Round(value, unit.DisplayPrecision), unit.TranslatedText);
            }
        }
    }
}
