/*
 * Defines a connector view model holding only a location, fixed at construction because its setter
 * is private.
 */
using System.Windows;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public class VirtualConnectorViewModel : ConnectorViewModelBase
    {
        public VirtualConnectorViewModel(Point currentLocation)
        {
            CurrentLocation = currentLocation;
        }

        public Point CurrentLocation { get; private set; }
    }
}
