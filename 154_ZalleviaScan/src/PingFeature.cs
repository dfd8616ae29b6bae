/*
 * Turns pinging on a ScanHandlerContainer on and off, offering enable and disable switches whose
 * Guids are created per instance. Its own enabled field starts from the container's EnablePing,
 * drives the icon and description, and is written back to the container whenever OnSwitched runs.
 * When the container reports that the ping lifespan has expired, the feature switches itself off.
 */
using System;
using System.Reflection;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.Scan
{
    internal class PingFeature : Feature
    {
        private readonly Guid enableGuid = Guid.NewGuid();
        private readonly Guid disableGuid = Guid.NewGuid();

        private readonly Image enabledImage;
        private readonly Image disabledImage;

        /// <summary>
        /// This is separate from the base class field. The Enabled getter is not overridden, so
        /// reading Enabled returns the base value, not this one.
        /// </summary>
        private bool enabled;
        private readonly ScanHandlerContainer scanHandlerContainer;

        public override Image Image16x16
        {
            get
            {
                return enabled ? enabledImage : disabledImage;
            }
        }

        public override string Description
        {
            get
            {
                return enabled ? ServiceProvider.TransTable.Translate("Ping enabled") : ServiceProvider.TransTable.Translate("Ping disabled");
            }
        }

        public PingFeature(IEditorServiceProvider serviceProvider, ScanHandlerContainer scanHandlerContainer)
            : base(serviceProvider)
        {
            enabledImage = Image.FromStream(Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Zallevia.Scan.EmbeddedResources.Ping_enabled_16x16.png"));
            disabledImage = Image.FromStream(Assembly.GetAssembly(this.GetType()).GetManifestResourceStream("Zallevia.Scan.EmbeddedResources.Ping_disabled_16x16.png"));

            Switches = new System.Collections.Generic.Dictionary<Guid, string>()
            {
                { enableGuid, "enable"},
                { disableGuid, "disable"}
            };

            this.scanHandlerContainer = scanHandlerContainer;
            this.scanHandlerContainer.PingLifeSpanExpired += new EventHandler(pingLifeSpanExpired);

            enabled = this.scanHandlerContainer.EnablePing;
        }

        private void pingLifeSpanExpired(object sender, EventArgs e)
        {
            // OnSwitched also writes false to the container's EnablePing while this expiry event
            // is being handled.
            enabled = false;
            OnSwitched(disableGuid);
        }

        public override bool Enabled
        {
            set
            {
                // Both branches go through OnSwitched, which updates the container and raises
                // Switched; base.Enabled then raises EnabledChanged.
                if (!value)
                {
                    enabled = false;
                    OnSwitched(disableGuid);
                }
                else
                {
                    enabled = true;
                    OnSwitched(enableGuid);
                }
                base.Enabled = value;
            }
        }

        public override void OnSwitched(Guid guid)
        {
            // Any Guid other than enableGuid counts as disable, including Guids from other
            // features.
            enabled = guid == enableGuid;
            scanHandlerContainer.EnablePing = enabled;
            base.OnSwitched(guid);
        }
    }
}
