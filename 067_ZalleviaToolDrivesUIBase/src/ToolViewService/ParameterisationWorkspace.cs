// The parameterisation workspace, its parameter pages sidebar and the fieldbus pages that follow the drive
// configuration's fieldbus, like the diagnosis and control workspaces beside it; the CMMT-AS parameterisation workspace
// (055) derives from it.
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ToolViewService
{
    /// <summary>
    /// Abstract base class for parameterisation workspaces.
    /// </summary>
    /// <seealso cref="BaseWorkspace" />
    public abstract class ParameterisationWorkspace : BaseWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterisationWorkspace"/> class.
        /// </summary>
        /// <param name="logicRequestDelegate">The <see cref="LogicRequestDelegate"/></param>
        /// <param name="messenger">The <see cref="IMessenger"/></param>
        protected ParameterisationWorkspace(LogicRequestDelegate logicRequestDelegate, IMessenger messenger)
            : base(logicRequestDelegate, messenger)
        {
            ParameterPagesSidebar = new Sidebar()
            {
                Name = Translation.ParameterisationWorkspaceParameterPagesText,
                IconKey = "equalizer",
                Content = Zallevia.SuiteUI.Contract.ViewReferences.NavigationView
            };
            ParameterPagesSidebar.IsVisible = true;
            AddToLeftSidebar(ParameterPagesSidebar);
        }

        /// <summary>
        /// Gets the parameter pages sidebar.
        /// </summary>
        public Sidebar ParameterPagesSidebar { get; }

        /// <inheritdoc/>
        public override void RegisterMessenger()
        {
            Messenger?.Register(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
        }

        /// <inheritdoc/>
        public override void DeregisterMessenger()
        {
            Messenger?.Deregister(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
        }

        /// <summary>
        /// Pages of one controller that a derived workspace places once its page tree is built.
        /// </summary>
        protected virtual void InsertControllerSpecificPages()
        {
        }

        /// <summary>
        /// Shows the pages of the configured drive's fieldbus and takes those of the other fieldbuses away.
        /// </summary>
        protected void DriveConfigurationChangedMethod(MessageArgs messageArgs)
        {
            var fieldBus = (LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents)?.GetFieldBus() ?? FieldBus.Unknown;

            if (fieldBus == FieldBus.EtherCat) AddEtherCatSpecificPages(); else RemoveEtherCatSpecificPages();
            if (fieldBus == FieldBus.Profinet) AddProfiNetSpecificPages(); else RemoveProfiNetSpecificPages();
            if (fieldBus == FieldBus.EtherNetIP) AddEtherNetIpSpecificPages(); else RemoveEtherNetIpSpecificPages();
        }

        public abstract void AddEtherCatSpecificPages();

        public abstract void AddProfiNetSpecificPages();

        public abstract void AddEtherNetIpSpecificPages();

        public abstract void RemoveEtherCatSpecificPages();

        public abstract void RemoveProfiNetSpecificPages();

        public abstract void RemoveEtherNetIpSpecificPages();
    }
}
