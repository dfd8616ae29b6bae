/*
 * A topology item view model wrapping an IDevice. It relays InvertedZoom change notifications from
 * the parent diagram's free-slot view model to its own bindings. Its AddCommand sends this item to
 * the diagram's mediator under the message key "AddSelectedVirtualTopologyComponents".
 */
namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    using Zallevia.Connection.Contract.Device;
    using Zallevia.SuiteFundamentals.TopologyEditor.ViewModels;

    using global::Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

    [Obsolete("This used to be for scanned products in Systemdesinger. Dont use. Can be used for reference for a different type of TopologyItem in the Systemdesigner.")]
    public class VirtualTopologyComponentViewModel : TopologyItemViewModel
    {
        public VirtualTopologyComponentViewModel(SystemInstances systemInstances, DiagramViewModel parent, IDevice device):base(systemInstances, 0, parent )
        {
            this.Device = device;

            // PropertyChangedEventManager is given a property-name filter, so only InvertedZoom
            // changes reach this handler.
            PropertyChangedEventManager.AddHandler(
                this.Parent.FreeSlotViewModel,
                (sender, args) =>
                {
                    if (args.PropertyName == "InvertedZoom")
                    {
                        this.NotifyChanged("InvertedZoom");
                    }
                },
                "InvertedZoom");

            this.AddCommand = new SimpleCommand(
                o =>
                    {
                        var diagramViewModel = this.Parent;
                        // When the diagram has no mediator, the command does nothing.
                        diagramViewModel.Mediator?.NotifyColleagues(
                            "AddSelectedVirtualTopologyComponents",
                            this);
                    });
        }

        public IDevice Device { get; set; }

        /// <summary>
        /// The new modifier hides the base member, so code holding a base-typed reference reads the
        /// base value instead. The cast requires the parent's FreeSlotViewModel to be a
        /// FreeSlotViewModel instance.
        /// </summary>
        public new double InvertedZoom => ((FreeSlotViewModel)this.Parent.FreeSlotViewModel).InvertedZoom;

        /// <summary>
        /// This also hides the base member; only code that sees this type reaches the
        /// mediator-sending command.
        /// </summary>
        public new ICommand AddCommand { get; }
    }
}
