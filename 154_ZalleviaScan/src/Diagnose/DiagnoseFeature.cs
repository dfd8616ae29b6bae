using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using Zallevia.EditorSDK;

namespace Zallevia.Scan
{
    /// <summary>
    /// Switchable feature that turns the cyclic diagnosis on and off and keeps its own flag in step with the
    /// scan handler container's EnableCyclicDiagnose; the end of the diagnose life span switches it off.
    /// </summary>
    internal class DiagnoseFeature : Feature
    {
        private readonly Guid enableGuid = Guid.NewGuid();
        private readonly Guid disableGuid = Guid.NewGuid();

        private readonly Image enabledImage;
        private readonly Image disabledImage;

        private bool enabled;
        private readonly ScanHandlerContainer scanHandlerContainer;

        public override Image Image16x16
        {
            get { return enabled ? enabledImage : disabledImage; }
        }

        public override string Description
        {
            get
            {
                return enabled ? ServiceProvider.TransTable.Translate("Diagnose enabled") : ServiceProvider.TransTable.Translate("Diagnose disabled");
            }
        }

        public DiagnoseFeature(IEditorServiceProvider serviceProvider, ScanHandlerContainer scanHandlerContainer)
            : base(serviceProvider)
        {
            enabledImage = LoadImage("Zallevia.Scan.EmbeddedResources.Diagnose_enabled_16x16.png");
            disabledImage = LoadImage("Zallevia.Scan.EmbeddedResources.Diagnose_disabled_16x16.png");

            Switches = new System.Collections.Generic.Dictionary<Guid, string>()
            {
                { enableGuid, "enable"},
                { disableGuid, "disable"}
            };

            this.scanHandlerContainer = scanHandlerContainer;
            this.scanHandlerContainer.DiagnoseLifeSpanExpired += new EventHandler(diagnoseLifeSpanExpired);

            enabled = this.scanHandlerContainer.EnableCyclicDiagnose;
        }

        /// <summary>The embedded image, or a blank 16x16 placeholder when the assembly has none.</summary>
        private Image LoadImage(string name)
        {
            Stream stream = Assembly.GetAssembly(this.GetType()).GetManifestResourceStream(name);
            return stream != null ? Image.FromStream(stream) : new Bitmap(16, 16);
        }

        private void diagnoseLifeSpanExpired(object sender, EventArgs e)
        {
            enabled = false;
            OnSwitched(disableGuid);
        }

        public override bool Enabled
        {
            set
            {
                enabled = value;
                OnSwitched(value ? enableGuid : disableGuid);
                base.Enabled = value;
            }
        }

        public override void OnSwitched(Guid guid)
        {
            enabled = guid == enableGuid;
            scanHandlerContainer.EnableCyclicDiagnose = enabled;
            base.OnSwitched(guid);
        }
    }
}
