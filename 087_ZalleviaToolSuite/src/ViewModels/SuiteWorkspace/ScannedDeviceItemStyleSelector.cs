/*
 * Chooses the container style of a scanned device item by its runtime item type, using one style
 * property per item kind. These properties are set from outside, and an unknown item type gets no
 * style from this selector.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class ScannedDeviceItemStyleSelector : StyleSelector
    {
        public Style CodesysDeviceItemStyle { get; set; }

        public Style ApDeviceItemStyle { get; set; }

        public Style IoLinkDeviceItemStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // The first matching type pattern wins. Items of any other type, and null, return
            // null, so WPF falls back to the default style.
            return item switch
            {
                CoDeSysScanlistViewModel.CdsScannedDeviceItem _ => CodesysDeviceItemStyle,
                ApScanListViewModel.ApScannedDeviceItem _ => ApDeviceItemStyle,
                IOLinkScanListViewModel.IOLinkScannedDeviceItem _ => IoLinkDeviceItemStyle,
                _ => null
            };
        }
    }
}
