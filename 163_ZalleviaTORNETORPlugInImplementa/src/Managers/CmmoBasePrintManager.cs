using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
  /// <summary>
  /// CmmoBasePrintManager
  /// </summary>
  public class CmmoBasePrintManager : PlugInBase.PrintManager
  {
    #region Properties

    public CmmoBasePrintManager()
    {
    }

    /// <summary>The print manager of a device plug-in: its controller pattern and the folder of its family's files.</summary>
    public CmmoBasePrintManager( string controllerPattern, string deviceFamilyPath )
    {
      ControllerPattern = controllerPattern;
      DeviceFamilyPath = deviceFamilyPath;
    }

    /// <summary>The controller pattern of the plug-in that prints.</summary>
    public string ControllerPattern { get; private set; }

    /// <summary>The folder of the plug-in family's files.</summary>
    public string DeviceFamilyPath { get; private set; }

    /// <summary>
    /// Get the parameters of the plug-in.
    /// </summary>
    protected ICMMOBaseVarsT Params
    {
      get
      {
        // Parameters are fetched from the service provider on each access and not cached.
        return ParamsAccessor.GetParams( ServiceProvider );
      }
    }

    /// <summary>
    /// Access the translations files.
    /// </summary>
    protected CMMOBaseTranslationTable Translations
    {
      get
      {
        return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Sets the internal gear and external gear to print.
    /// </summary>
    protected override void BeforePrint()
    {
      //call base method
      base.BeforePrint();

      // Gear ids 0 and 6 both print as no gear; any other id prints the motor gear ratio.
      if ( Params.CmmoBase.Data.Configuration.Motor.GearID.Value != 0 &&
        Params.CmmoBase.Data.Configuration.Motor.GearID.Value != 6 )
      {
        // Ratio prints as numerator:denominator, for example 5:1, using the current culture for
        // the numbers.
        Params.CmmoBase.Runtime.Print.InternalGear.Value = string.Format(
          CultureInfo.CurrentCulture,
          "{0}:{1}",
          Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value,
          Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value );
      }
      else
      {
        Params.CmmoBase.Runtime.Print.InternalGear.Value = Translations.DrivesDatabaseGearNone.TranslatedMsg;
      }

      // The external gear ratio is only printed when the external gear flag is set; otherwise the
      // no-gear text is shown.
      if ( Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value )
      {
        Params.CmmoBase.Runtime.Print.ExternalGear.Value = string.Format(
         CultureInfo.CurrentCulture,
         "{0}:{1}",
         Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value,
         Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value );
      }
      else
      {
        Params.CmmoBase.Runtime.Print.ExternalGear.Value = Translations.DrivesDatabaseGearNone.TranslatedMsg;
      }
    }

    #endregion
  }
}
