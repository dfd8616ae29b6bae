using System;
using System.Collections.Generic;
using System.Drawing;
using Zallevia.EditorSDK;

namespace Zallevia.Scan
{
    /// <summary>
    /// Feature with two switches that turns the protocol of its scan handler on or off and shows that state
    /// (the scan handler counterpart of ScanControlFeature, as the scan handlers create it).
    /// </summary>
    public class ScanHandlerFeature : Feature
    {
        private readonly Guid disableGuid = Guid.NewGuid();
        private readonly Guid enableGuid = Guid.NewGuid();
        private readonly Image enabledImage;
        private readonly Image disabledImage;

        public ScanHandlerFeature(IEditorServiceProvider serviceProvider, Image enabledImage16x16, Image disabledImage16x16,
            IScanHandler scanHandler)
            : base(serviceProvider, scanHandler)
        {
            enabledImage = enabledImage16x16;
            disabledImage = disabledImage16x16;
            Switches = new Dictionary<Guid, string>
                           {
                               {enableGuid, "enable"},
                               {disableGuid, "disable"}
                           };
        }

        public override Image Image16x16
        {
            get { return ScanHandler.Enable ? enabledImage : disabledImage; }
        }

        public override string Description
        {
            get
            {
                return ScanHandler.ProtocolName + " "
                       + (ScanHandler.Enable ? ServiceProvider.TransTable.Translate("ProtocolEnabled") : ServiceProvider.TransTable.Translate("ProtocolDisabled"));
            }
        }

        public override void OnSwitched(Guid guid)
        {
            base.OnSwitched(guid);
            ScanHandler.Enable = guid == enableGuid;
        }
    }
}
