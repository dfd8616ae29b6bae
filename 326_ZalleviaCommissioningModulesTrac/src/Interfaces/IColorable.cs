/*
 * Contract for any object that exposes a settable WPF Color.
 */
using System.Windows.Media;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Interfaces
{
    public interface IColorable
    {
        Color Color
        {
            get;
            set;
        }
    }
}
