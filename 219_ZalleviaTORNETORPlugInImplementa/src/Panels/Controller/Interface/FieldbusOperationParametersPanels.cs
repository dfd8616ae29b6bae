using System.Drawing;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.CanOpen
{
    /// <summary>The CANopen tab of the fieldbus page: baud rate, node number, protocol and cycle time.</summary>
    public class CanOpenOperationParametersPanel : FieldbusParameterBasePanel
    {
        private readonly Zallevia.EditorSDK.Forms.GroupBox groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox();
        private readonly ValuePanel valuePanelBaudrate = new ValuePanel();
        private readonly ValuePanel valuePanelNodeBase = new ValuePanel();
        private readonly ComboPanel comboPanelProtocol = new ComboPanel();
        private readonly ValuePanel valuePanelCycleTime = new ValuePanel();

        public CanOpenOperationParametersPanel()
        {
            FieldbusPanels.Layout(this, groupBoxParameter, valuePanelBaudrate, valuePanelNodeBase, comboPanelProtocol, valuePanelCycleTime);
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                return new CommunicationAdapter(Translations.TreeViewFieldBus.ID,
                    new[] { "UploadPageFieldbusCANopen" }, new[] { "DownloadPageFieldbusCANopen" },
                    new[]
                    {
                        new SynchronisationUnit(valuePanelBaudrate), new SynchronisationUnit(valuePanelNodeBase),
                        new SynchronisationUnit(comboPanelProtocol), new SynchronisationUnit(valuePanelCycleTime)
                    });
            }
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            var parameters = Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters;
            valuePanelBaudrate.ValueVarLink = parameters.Baudrate;
            valuePanelNodeBase.ValueVarLink = parameters.NodeBase;
            comboPanelProtocol.ValueVar = parameters.Protocol.FullName;
            comboPanelProtocol.ComboBoxFilter = new CANopenProtocolFilter();
            valuePanelCycleTime.ValueVarLink = parameters.CycleTime;
        }

        protected override void SetupUnitTypes()
        {
            base.SetupUnitTypes();
            valuePanelCycleTime.UnitType = "TimeMilliSeconds";
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            groupBoxParameter.TranslationKey = "CANopenParameter";
            valuePanelBaudrate.LabelTranslationKey = "CANopenBaudrate";
            valuePanelNodeBase.LabelTranslationKey = "CANopenNodeBase";
            comboPanelProtocol.LabelTranslationKey = "CANopenProtocol";
            valuePanelCycleTime.LabelTranslationKey = Translations.FieldbusCycleTime.ID;
        }

        public override bool IsValid()
        {
            return Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.GetVar().Valid;
        }
    }
}

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.DriveBus
{
    /// <summary>The DriveBus tab of the fieldbus page: the base address.</summary>
    public class DriveBusOperationParametersPanel : FieldbusParameterBasePanel
    {
        private readonly Zallevia.EditorSDK.Forms.GroupBox groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox();
        private readonly ValuePanel valuePanelBaseAddress = new ValuePanel();

        public DriveBusOperationParametersPanel()
        {
            FieldbusPanels.Layout(this, groupBoxParameter, valuePanelBaseAddress);
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                return new CommunicationAdapter(Translations.TreeViewFieldBus.ID,
                    new[] { "UploadPageFieldbusDriveBus" }, new[] { "DownloadPageFieldbusDriveBus" },
                    new[] { new SynchronisationUnit(valuePanelBaseAddress) });
            }
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();
            valuePanelBaseAddress.ValueVarLink = Params.CmmpAs.Controller.FieldBus.DriveBus.OperationParameters.BaseAddress;
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            groupBoxParameter.TranslationKey = "DriveBusParameter";
            valuePanelBaseAddress.LabelTranslationKey = "DriveBusBaseAddress";
        }

        public override bool IsValid()
        {
            return Params.CmmpAs.Controller.FieldBus.DriveBus.OperationParameters.GetVar().Valid;
        }
    }
}

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.Sercos
{
    /// <summary>The SERCOS tab of the fieldbus page: the control interface (the library holds no SERCOS parameters).</summary>
    public class SercosOperationParametersPanel : FieldbusParameterBasePanel
    {
    }
}

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.Profibus
{
    /// <summary>The PROFIBUS tab of the fieldbus page: the control interface (the library holds no PROFIBUS parameters).</summary>
    public class ProfibusOperationParametersPanel : FieldbusParameterBasePanel
    {
    }
}

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.DeviceNet
{
    /// <summary>The DeviceNet tab of the fieldbus page: the control interface (the library holds no DeviceNet parameters).</summary>
    public class DeviceNetOperationParametersPanel : FieldbusParameterBasePanel
    {
    }
}

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    internal static class FieldbusPanels
    {
        /// <summary>Puts the value panels one below the other into the group box under the control interface line.</summary>
        internal static void Layout(System.Windows.Forms.Control page, Zallevia.EditorSDK.Forms.GroupBox groupBox, params System.Windows.Forms.Control[] panels)
        {
            groupBox.Location = new Point(10, 47);
            groupBox.Size = new Size(384, 27 + 26 * panels.Length);
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i].Location = new Point(8, 19 + 26 * i);
                panels[i].Size = new Size(360, 20);
                groupBox.Controls.Add(panels[i]);
            }
            page.Controls.Add(groupBox);
        }
    }
}
