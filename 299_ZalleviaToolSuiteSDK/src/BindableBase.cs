/*
 * Supplies a plain PropertyChanged event and raises it with the calling member's name, so a
 * derived setter can call OnPropertyChanged() with no argument.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

#pragma warning disable 1591
namespace Zallevia.ToolSuite.SDK
{
    public abstract class BindableBase : BindableRoot
    {
        public override event PropertyChangedEventHandler PropertyChanged;
        protected override void OnPropertyChanged([CallerMemberName] string propertyName=null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
