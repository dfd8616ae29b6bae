#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;

#endregion

namespace Zallevia.Scan
{
    /// <summary>
    /// Feature with two switches that turns the whole protocol of its scan control on or off and
    /// shows that state.
    /// </summary>
    public class ScanControlFeature : Feature
    {
        #region fields

        /// <summary>
        /// New GUIDs per instance, so switch ids are unique to this feature and never match another
        /// instance.
        /// </summary>
        private readonly Guid disableGuid = Guid.NewGuid();
        private readonly Guid enableGuid = Guid.NewGuid();
        private readonly Image enabledImage;
        private readonly Image disabledImage;
        #endregion

        /// <summary>
        /// Creates an instance of the ScanControlFeature class
        /// </summary>
        /// <param name="serviceProvider">The currently used instance of <see cref="IEditorServiceProvider"/></param>
        /// <param name="enabledImage16x16">The Image that should be used if the feature is currently enabled</param>
        /// <param name="disabledImage16x16">The Image that should be used if the feature is currently disabled</param>
        /// <param name="scanControl">The currently used scan control</param>
        public ScanControlFeature(IEditorServiceProvider serviceProvider, Image enabledImage16x16, Image disabledImage16x16,
            IScanControl scanControl)
            : base(serviceProvider, scanControl)
        {
            this.enabledImage = enabledImage16x16;
            this.disabledImage = disabledImage16x16;
            Switches = new Dictionary<Guid, string>
                           {
                               {enableGuid, "enable"},
                               {disableGuid, "disable"}
                           };
        }

        #region public properties

        public override Image Image16x16
        {
            // Chosen on every read, so the icon follows Enable even when it changes elsewhere.
            get { return ScanControl.Enable ? this.enabledImage : this.disabledImage; }
        }

        public override string Description
        {
            get
            {
                // Example: a protocol named X reads "X" plus the translated enabled or disabled
                // text.
                return ScanControl.ProtocolName + " "
                       + (ScanControl.Enable ? this.ServiceProvider.TransTable.Translate("ProtocolEnabled") : this.ServiceProvider.TransTable.Translate("ProtocolDisabled"));
            }
        }

        #endregion

        public override void OnSwitched(Guid guid)
        {
            base.OnSwitched(guid);
            // Any guid other than the enable one, including an unknown guid, disables the
            // protocol.
            ScanControl.Enable = guid == enableGuid;
        }
    }
}
