/*
 * Sets up a diagnosis workspace with two sidebars. The diagnosis pages sidebar is placed in the
 * left sidebar as soon as the workspace is built. The item detail sidebar is only created there,
 * and messenger messages move it in and out of the right sidebar. RegisterMessenger subscribes the
 * show and hide handlers, and DeregisterMessenger removes the same two handler methods. Both calls
 * do nothing when Messenger is null.
 */
using Zallevia.SuiteUI.PlugInSide.ToolView;

using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;

using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.ToolViewService
{
    /// <summary>
    /// Abstract base class for diagnosis workspaces.
    /// </summary>
    /// <seealso cref="BaseWorkspace" />
    public abstract class DiagnosisWorkspace : BaseWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosisWorkspace"/> class.
        /// </summary>
        /// <param name="logicRequestDelegate">The <see cref="LogicRequestDelegate"/></param>
        /// <param name="messenger">The <see cref="IMessenger"/></param>
        public DiagnosisWorkspace(LogicRequestDelegate logicRequestDelegate, IMessenger messenger)
            : base(logicRequestDelegate, messenger)
        {
            // The pages sidebar reuses the shared navigation view, with the same icon key as the
            // control workspace's pages sidebar.
            DiagnosisPagesSidebar = new Sidebar()
            {
                Name = Translation.DiagnosisWorkSpaceDiagnosisPagesText,
                IconKey = "equalizer",
                Content = Zallevia.SuiteUI.Contract.ViewReferences.NavigationView
            };
            DiagnosisPagesSidebar.IsVisible = true;
            AddToLeftSidebar(DiagnosisPagesSidebar);


            // This sidebar is built visible but not added to any sidebar area here; it only
            // appears once a show message arrives.
            ItemDetailSidebar = new Sidebar()
            {
                Name = Translation.ItemDetailSidbarHeader,
                IconKey = "files-empty2",
                Content = ViewReferences2.ItemDetailSidebarView
            };
            ItemDetailSidebar.IsVisible = true;


        }

        /// <summary>
        /// Gets the ItemDetailsidebar.
        /// </summary>
        /// <value>
        /// The item detail sidebar.
        /// </value>
        public Sidebar ItemDetailSidebar { get; set; }

        /// <summary>
        /// Gets the diagnosis pages sidebar.
        /// </summary>
        /// <value>
        /// The diagnosis pages sidebar.
        /// </value>
        public Sidebar DiagnosisPagesSidebar { get; set; }

        /// <inheritdoc/>
        public override void RegisterMessenger()
        {
            // A show or hide message can arrive at any time after registration, so the sidebar may
            // be added and removed many times.
            Messenger?.Register<MessageArgs>(MessageTypeDefines.ShowItemDetailSidebarDiagnosis, ShowItemDetailSidebarMethod);
            Messenger?.Register<MessageArgs>(MessageTypeDefines.HideItemDetailSidebarDiagnosis, HideItemDetailSidebarMethod);
        }

        /// <inheritdoc/>
        public override void DeregisterMessenger()
        {
            Messenger?.Deregister<MessageArgs>(MessageTypeDefines.ShowItemDetailSidebarDiagnosis, ShowItemDetailSidebarMethod);
            Messenger?.Deregister<MessageArgs>(MessageTypeDefines.HideItemDetailSidebarDiagnosis, HideItemDetailSidebarMethod);
        }

        private void HideItemDetailSidebarMethod(MessageArgs obj)
        {
            // Runs whether or not the sidebar was shown before.
            RemoveFromRightSidebar(ItemDetailSidebar);
        }

        private void ShowItemDetailSidebarMethod(MessageArgs obj)
        {
            // The sidebar is inserted at the start of the right sidebar, not appended.
            AddToRightSidebarBeginning(ItemDetailSidebar);
        }
    }
}
