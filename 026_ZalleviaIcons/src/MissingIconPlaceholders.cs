// Icon controls without a picture (their markup extensions create them when no size is
// given). Each is an empty image, like the other icons (a UserControl holding one Image),
// so it shows as blank.
using System.Windows.Controls;

namespace Zallevia.Icons
{
    public class About : UserControl
    {
        public About()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Action : UserControl
    {
        public Action()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Add : UserControl
    {
        public Add()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AddIn : UserControl
    {
        public AddIn()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AddIn_Back : UserControl
    {
        public AddIn_Back()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AirOff : UserControl
    {
        public AirOff()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AirOn : UserControl
    {
        public AirOn()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AnalogEAConfiguration : UserControl
    {
        public AnalogEAConfiguration()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AnalogIn : UserControl
    {
        public AnalogIn()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AnalogIn_Error : UserControl
    {
        public AnalogIn_Error()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AnalogOut : UserControl
    {
        public AnalogOut()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class AnalogOut_Error : UserControl
    {
        public AnalogOut_Error()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Application : UserControl
    {
        public Application()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class ApplicationData : UserControl
    {
        public ApplicationData()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class ApplicationData_Error : UserControl
    {
        public ApplicationData_Error()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Application_DownloadFunc : UserControl
    {
        public Application_DownloadFunc()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Application_Help : UserControl
    {
        public Application_Help()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Application_Ok : UserControl
    {
        public Application_Ok()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Language : UserControl
    {
        public Language()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Language_Chinese : UserControl
    {
        public Language_Chinese()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Language_English : UserControl
    {
        public Language_English()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Language_German : UserControl
    {
        public Language_German()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Language_Japanese : UserControl
    {
        public Language_Japanese()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Language_Set : UserControl
    {
        public Language_Set()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Left : UserControl
    {
        public Left()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class LinearAxis : UserControl
    {
        public LinearAxis()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Link : UserControl
    {
        public Link()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class ListView : UserControl
    {
        public ListView()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Lock : UserControl
    {
        public Lock()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MathematicalOperation : UserControl
    {
        public MathematicalOperation()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MeasureSystem : UserControl
    {
        public MeasureSystem()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MeasureSystem_Error : UserControl
    {
        public MeasureSystem_Error()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MeasuringSystem : UserControl
    {
        public MeasuringSystem()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MeasuringSystem_Error : UserControl
    {
        public MeasuringSystem_Error()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MedLab : UserControl
    {
        public MedLab()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MedLab_Zallevia : UserControl
    {
        public MedLab_Zallevia()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Message : UserControl
    {
        public Message()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Message_Error : UserControl
    {
        public Message_Error()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MorphologicFilter : UserControl
    {
        public MorphologicFilter()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Motor : UserControl
    {
        public Motor()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Motor_Error : UserControl
    {
        public Motor_Error()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Movements : UserControl
    {
        public Movements()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class MultiMeasurement : UserControl
    {
        public MultiMeasurement()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Network : UserControl
    {
        public Network()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Network_Offline : UserControl
    {
        public Network_Offline()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Network_Online : UserControl
    {
        public Network_Online()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Network_ReadOnly : UserControl
    {
        public Network_ReadOnly()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Next : UserControl
    {
        public Next()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class NoiseFilter : UserControl
    {
        public NoiseFilter()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Offline : UserControl
    {
        public Offline()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Type_Error : UserControl
    {
        public Type_Error()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Undo : UserControl
    {
        public Undo()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Up : UserControl
    {
        public Up()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Update : UserControl
    {
        public Update()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Update_New : UserControl
    {
        public Update_New()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Upload : UserControl
    {
        public Upload()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class UploadFunc : UserControl
    {
        public UploadFunc()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Usb : UserControl
    {
        public Usb()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class VisionSensor : UserControl
    {
        public VisionSensor()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class VisionSensor_Zallevia : UserControl
    {
        public VisionSensor_Zallevia()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class WarningOrange : UserControl
    {
        public WarningOrange()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class WarningRed : UserControl
    {
        public WarningRed()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class WeldingGun : UserControl
    {
        public WeldingGun()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

}

namespace Zallevia.Icons.ControlIcons
{
    public class Save : UserControl
    {
        public Save()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Scan : UserControl
    {
        public Scan()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Search : UserControl
    {
        public Search()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

}

namespace Zallevia.Icons.MenuIcons
{
    public class Controller : UserControl
    {
        public Controller()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Copy : UserControl
    {
        public Copy()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Cut : UserControl
    {
        public Cut()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class DataSheet : UserControl
    {
        public DataSheet()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Delete : UserControl
    {
        public Delete()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Document : UserControl
    {
        public Document()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Duplicate : UserControl
    {
        public Duplicate()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class EdgeFinder : UserControl
    {
        public EdgeFinder()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Folder : UserControl
    {
        public Folder()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class HandUse : UserControl
    {
        public HandUse()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

    public class Help : UserControl
    {
        public Help()
        {
            Content = new System.Windows.Controls.Image();
        }
    }

}
