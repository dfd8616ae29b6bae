// The gear train counterpart of the other components' changed handlers: OnGearTrainChanged hands a change of the gear
// train parameters on to this handler on a worker thread.
using System.ComponentModel;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    public abstract partial class ElectricDriveComponents
    {
        private void OnGearTrainChangedInternal(object sender, PropertyChangedEventArgs e)
        {
            InvokeGearTrainChanged();
        }
    }
}
