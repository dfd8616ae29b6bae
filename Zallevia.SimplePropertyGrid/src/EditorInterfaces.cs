// The interfaces use no WPF type, so view models implementing them also load where WPF is absent.
using System.Collections;
using System.Collections.Generic;

namespace Zallevia.SimplePropertyGrid
{
    public interface IComboBoxEditorVM
    {
        IEnumerable Items { get; }
        object SelectedItem { get; set; }
    }

    public interface ITextBoxEditorVM
    {
        string DisplayText { get; }
        string EditText { get; set; }
    }

    public interface ICheckBoxEditorVM
    {
        string Caption { get; }
        bool Value { get; set; }
    }

    public interface IMultiCheckBoxEditorVM
    {
        List<ICheckBoxEditorVM> Items { get; }
    }

    public interface ICheckablePropertyViewerVM
    {
        bool IsActive { get; set; }
    }
}
