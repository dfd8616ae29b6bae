/*
 * Defines an immutable message that carries a ConfiguredAxis; AxisWizard.Apply publishes it with a
 * clone of the wizard's current axis.
 */
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class AxisChangedMessage
    {
        public ConfiguredAxis CurrentAxis { get; }
        public AxisChangedMessage(ConfiguredAxis currentAxis)
        {
            CurrentAxis = currentAxis;
        }
    }
}
