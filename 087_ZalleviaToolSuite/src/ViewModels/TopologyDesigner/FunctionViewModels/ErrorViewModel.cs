/*
 * Minimal function view model that carries only a title fixed at construction; nothing in it
 * raises PropertyChanged, and Destroy has nothing to release.
 */
using System.ComponentModel;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels
{
    class ErrorViewModel : IFunctionViewModel
    {
        public ErrorViewModel(string title)
        {
            Title = title;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public string Title { get; }
        public bool IsActive { get; set; }

        public IFunctionViewModel PreviousFunctionViewModel { get; }

        public void Destroy()
        {
        }
    }
}
