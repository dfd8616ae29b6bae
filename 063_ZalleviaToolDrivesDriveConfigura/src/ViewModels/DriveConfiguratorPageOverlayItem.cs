/*
 * Data item for one overlay choice, holding an image key, a title, a description and the command
 * run on click.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class DriveConfiguratorPageOverlayItem
    {
        public string Image { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public RelayCommand ClickCommand { get; set; }
    }
}
