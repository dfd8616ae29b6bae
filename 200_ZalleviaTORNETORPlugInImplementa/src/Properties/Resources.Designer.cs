// The plug-in's strongly typed resources: the names are the ones the plug-in reads, the images blank placeholders in Resources.resources.
namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Zallevia.TORNETOR.PlugInImplementation.Excm.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap ParameterPage_Configuration_EXCM_10
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_Configuration_EXCM_10", Culture); }
        }

        internal static Bitmap ParameterPage_Configuration_EXCM_30_MotorsBottom
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_Configuration_EXCM_30_MotorsBottom", Culture); }
        }

        internal static Bitmap ParameterPage_Configuration_EXCM_30_MotorsTop
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_Configuration_EXCM_30_MotorsTop", Culture); }
        }

        internal static Bitmap ParameterPage_ControlInterface_CAN
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_ControlInterface_CAN", Culture); }
        }

        internal static Bitmap ParameterPage_ControlInterface_CVE
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_ControlInterface_CVE", Culture); }
        }

        internal static Bitmap ParameterPage_ControlInterface_IO
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_ControlInterface_IO", Culture); }
        }

        internal static Bitmap ParameterPage_Measurements_CoordinateSystem1
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_Measurements_CoordinateSystem1", Culture); }
        }

        internal static Bitmap ParameterPage_Measurements_CoordinateSystem2
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_Measurements_CoordinateSystem2", Culture); }
        }

        internal static Bitmap ParameterPage_Measurements_CoordinateSystem3
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_Measurements_CoordinateSystem3", Culture); }
        }

        internal static Bitmap ParameterPage_Measurements_CoordinateSystem4
        {
            get { return (Bitmap)ResourceManager.GetObject("ParameterPage_Measurements_CoordinateSystem4", Culture); }
        }

        internal static Bitmap TreeView_EXCM_Offline
        {
            get { return (Bitmap)ResourceManager.GetObject("TreeView_EXCM_Offline", Culture); }
        }

        internal static Bitmap TreeView_EXCM_Online
        {
            get { return (Bitmap)ResourceManager.GetObject("TreeView_EXCM_Online", Culture); }
        }

        internal static Bitmap TreeView_EXCM_Passive
        {
            get { return (Bitmap)ResourceManager.GetObject("TreeView_EXCM_Passive", Culture); }
        }
    }
}
