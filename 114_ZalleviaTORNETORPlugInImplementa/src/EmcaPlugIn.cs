/*
 * Adapts the shared base plug-in to the EMCA device. The constructor sets the device family name,
 * fixed properties give the controller pattern and an encoder resolution of 4096, and each Create
 * method returns an EMCA-specific manager. CommonRestrictions takes velocity and acceleration from
 * the axis limits in the parameter data.
 */
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.Emca.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    public class EmcaPlugIn : CmmoBasePlugIn
    {
        public EmcaPlugIn()
        {
            SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.EMCA");
        }

        public override string ControllerPattern
        {
            get { return "EMCA-EC-1 integrated"; }
        }

        public override int EncoderResolution
        {
            get { return 4096; }
        }

        /// <summary>
        /// The EMCA's are those of its axis limits page, its user limits.
        /// </summary>
        public override (Zallevia.EditorSDK.Data.DoubleVar Velocity, Zallevia.EditorSDK.Data.DoubleVar Acceleration) CommonRestrictions
        {
            // Both values are read from Params on every access rather than cached.
            get { return (Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity, Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration); }
        }

        protected override GUIManager CreateGuiManager()
        {
            return new EmcaGuiManager();
        }

        protected override CommManager CreateCommManager()
        {
            return new EmcaCommManager();
        }

        protected override DataManager CreateDataManager()
        {
            return new EmcaDataManager();
        }

        protected override DefaultsManager CreateDefaultsManager()
        {
            // Passes the plug-in itself so the defaults manager can reach it.
            return new EmcaDefaultsManager(this);
        }


        protected override PrintManager CreatePrintManager()
        {
            // Hands over the fixed pattern string and the DeviceFamilyPath from the base class.
            return new EmcaPrintManager(ControllerPattern, DeviceFamilyPath);
        }
    }
}
