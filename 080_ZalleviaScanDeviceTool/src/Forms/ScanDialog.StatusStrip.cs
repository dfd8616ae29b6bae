using Zallevia.Scan.Forms;

namespace Zallevia.Scan.DeviceTool.Forms
{
    public partial class ScanDialog
    {
        /// <summary>
        /// Puts one status item per feature into the status bar: the scan handlers' features (protocols on/off) into the
        /// protocol strip, the container's own (firmware check, cyclic diagnosis, ping) into the options strip.
        /// </summary>
        private void InitializeStatusStrip()
        {
            foreach (IFeature feature in scanContainer.GetScanhandlerFeatures())
                statusStripProtocols.Items.Add(new ToolStripFeatureBinder(serviceProvider, feature).BoundToolStripItem);
            foreach (IFeature feature in scanContainer.GetFeatures())
                statusStripOptions.Items.Add(new ToolStripFeatureBinder(serviceProvider, feature).BoundToolStripItem);
        }
    }
}
