// The pieces of the data manager's logic (the STO module logic and the EtherNet/IP port page extension derive from
// these; the data manager runs them).
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.ManagerExtensions
{
    /// <summary>A piece of the data manager's logic: it is told when the project opens and closes and after an upload.</summary>
    public abstract class ManagerExtension
    {
        protected ManagerExtension(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        protected IEditorServiceProvider ServiceProvider { get; private set; }

        protected ICMMPASVarsT Params
        {
            get { return (ICMMPASVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>The device's values of an upload, before they are taken into the project.</summary>
        protected ICMMPASVarsT ParamsClone
        {
            get { return ((CmmpAsDataManager)ServiceProvider).ParamsClone; }
        }

        public virtual void AfterOpen() { }

        public virtual void AfterClose() { }

        /// <summary>An upload has filled the variable clone (before its values are taken).</summary>
        public virtual void AfterUploadToVariableCollectionClone() { }
    }
}

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.DataManagerExtensions
{
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.ManagerExtensions;

    /// <summary>The data manager's logic of a parameter page.</summary>
    public abstract class ParameterPageExtension : ManagerExtension
    {
        protected ParameterPageExtension(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Fieldbus
{
    /// <summary>The base of the fieldbus parameter pages.</summary>
    public class FieldbusParametersPage : CmmpAsMainPage
    {
        /// <summary>The plug-in's data manager (the page's service provider).</summary>
        protected Managers.CmmpAsDataManager DataManager
        {
            get { return (Managers.CmmpAsDataManager)ServiceProvider; }
        }
    }
}
