// Written for this build from its caller (OnGearTrainChanged, which hands a change of the gear train parameters on to
// this handler on a worker thread): the gear train counterpart of the other components' changed handlers.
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
