// The view model of 274's module page. It holds no WPF types.
namespace Zallevia.CPX.Control.ViewModel
{
    /// <summary>Type, text, serial number and revision of one module (the module page's details).</summary>
    public class ModuleDetailsViewModel : ViewModelBase
    {
        public ModuleDetailsViewModel(ModuleInstance module)
        {
            Module = module;
        }

        public ModuleInstance Module { get; private set; }

        public string Type { get { return Module.Type; } }

        public string Text { get { return Module.Text; } }

        public string Serial { get { return Module.Serial; } }

        public string Revision { get { return Module.Revision; } }
    }
}
