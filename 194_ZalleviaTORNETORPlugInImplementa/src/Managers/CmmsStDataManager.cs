/*
 * Adapts the shared data manager to this controller. It sets the controller type parameter to
 * CMMS_ST and supplies the CMMS-ST firmware header template.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Managers
{
    using PlugInBase.Drives.FirmwareManagement;
    using PlugInImplementation.CmmsSt.FirmwareManagement;
    using PlugInImplementation.CmmxBase;
    using PlugInImplementation.CmmxBase.Managers;

    public class CmmsStDataManager : CmmxBaseDataManager
    {
        public CmmsStDataManager(CmmsStPlugIn plugin) : base(plugin)
        {
        }

        protected override void SetControllerType()
        {
            Params.Cmmx.Configuration.ControllerType.Value = CMMXBaseVarsT.ControllerTypeEnum.CMMS_ST;
        }

        protected override FirmwareHeaderTemplate FirmwareHeaderTemplate
        {
            // Builds a new template on every read, so each access runs its constructor and
            // registers the header document again.
            get { return new CmmsStFirmwareHeaderTemplate(); }
        }
    }
}
