/*
 * After an upload into the cloned collection, this parameter page extension reconciles EtherNet/IP
 * port duplex mode and speed between Params and ParamsClone. The two ports follow the same rule.
 * If their configuration modes differ, the clone takes duplex and speed from Params. If the modes
 * match and are Automatic, Params takes duplex and speed from the clone. The modes themselves are
 * never copied, so for each port at most one direction applies.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.DataManagerExtensions.ParameterPageExtensions
{
    using Zallevia.EditorSDK;

    internal class EthernetIpPortConfigurationPageExtension : ParameterPageExtension
    {
        public EthernetIpPortConfigurationPageExtension(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The mode comparisons are not affected by the earlier copies, since only duplex and speed
        /// are written; ports 1 and 2 are handled independently.
        /// </summary>
        public override void AfterUploadToVariableCollectionClone()
        {
            // Modes differ, e.g. only one side is Automatic: the clone's duplex and speed are
            // overwritten with the Params values.
            if (Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.Value != ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.Value)
            {
                ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.Value =
                    Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.Value;
                ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.Value =
                    Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.Value;
            }

            if (Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.Value != ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.Value)
            {
                ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.Value =
                    Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.Value;
                ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.Value =
                    Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.Value;
            }

            // Both sides Automatic: Params takes the duplex and speed held in the clone.
            if (ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.Value == Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.Value
                && Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1ConfigMode.Value == CMMPASVarsT.EthernetIpPortConfigurationModeEnum.Automatic)
            {
                Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.Value =
                    ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port1DuplexMode.Value;
                Params.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.Value =
                    ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port1Speed.Value;
            }

            // Same rule as for port 1, applied to port 2.
            if (ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.Value == Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.Value
                && Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2ConfigMode.Value == CMMPASVarsT.EthernetIpPortConfigurationModeEnum.Automatic)
            {
                Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.Value =
                    ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port2DuplexMode.Value;
                Params.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.Value =
                    ParamsClone.CmmpAs.Controller.FieldBus.EthernetIp.Port2Speed.Value;
            }
        }
            
    }
}
