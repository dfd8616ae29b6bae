using System.ComponentModel;

namespace Zallevia.DeviceServices.View.ViewModels
{
    /// <summary>
    /// Viewmodel to provide Breadcrumb
    /// everytime you navigate to a new menu you push the new IFunctionViewModel on the breadcrumbviewmodel.
    /// </summary>
    public interface IBreadCrumbViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Sets the selected ViewModel. This represents the last functioncall in the Breadcrumb
        /// </summary>
        /// <param name="viewModel"></param>
        void SetFunctionViewModel(IFunctionViewModel viewModel);

        /// <summary>
        /// Adds back navigation to the current IFunctionViewModel
        /// </summary>
        /// <param name="viewModel"></param>
        void GoBack(object viewModel);

        /// <summary>
        /// The IFunctionViewModel represents the previous visited view
        /// </summary>
        IFunctionViewModel FunctionViewModel { get; }
    }
}
